namespace CWHR.customControls
{
    // An entry of a combo box, shown by its Text.
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
