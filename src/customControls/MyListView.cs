using System.Windows.Forms;

namespace CWHR.customControls
{
    // A ListView that shows the sort direction on a column header.
    public class MyListView : ListView
    {
        private const string up = " \u25B2";
        private const string down = " \u25BC";

        // Marks the header of column with an arrow for order and clears the mark from the other headers.
        public void SetSortIcon(int column, SortOrder order)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = Columns[i].Text;
                if (text.EndsWith(up) || text.EndsWith(down))
                {
                    text = text.Substring(0, text.Length - up.Length);
                }
                if (i == column && order == SortOrder.Ascending)
                {
                    text += up;
                }
                else if (i == column && order == SortOrder.Descending)
                {
                    text += down;
                }
                Columns[i].Text = text;
            }
        }
    }
}
