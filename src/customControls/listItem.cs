namespace CWHR.customControls
{
    // An entry of a bound list: the list shows Text (DisplayMember "Text"); Value and Value2 carry the codes.
    public class listItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public string Value2 { get; set; }
    }
}
