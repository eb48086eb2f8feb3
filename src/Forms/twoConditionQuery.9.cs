using CWHR;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : Form
    {

    }
}
