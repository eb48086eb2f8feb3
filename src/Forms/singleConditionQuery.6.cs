using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing.Printing;

namespace CWHR.Forms
{
    public partial class singleConditionQuery : Form
    {
        private sealed partial class TextHelpers
        {
            /// <summary>
            /// Only the exact empty string counts; null and whitespace-only texts return false, and
            /// a null argument does not throw.
            /// </summary>
            private static bool IsEmptyText(string x) => x == "";
            /// <summary>
            /// Returns the argument itself, so null stays null.
            /// </summary>
            private static string KeepText(string x) => x;
            private static string KeepName(string x) => x;
            private static string KeepValue(string x) => x;
            private static string KeepLabel(string x) => x;
            private static string KeepField(string x) => x;
            private static string KeepCondition(string x) => x;
        }
    }
}
