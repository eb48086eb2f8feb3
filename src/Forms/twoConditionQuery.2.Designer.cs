using CWHR;
using System.ComponentModel;
using System.Windows.Forms;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : Form
    {
        private sealed partial class i
        {
            public void cs(object o, RunWorkerCompletedEventArgs args)
            {
                this.cg.cf.progressLab.Visible = false;
                this.cg.cf.enableAllButCancel(true);
                this.cg.cf.bw.Dispose();
                this.cg.cf.bw = new BackgroundWorker();
                this.cg.cf.progressBar1.Value = 0;
                if (!args.Cancelled)
                {
                    appControl.openForm("reportForm", "multi", new string[]
					{
						this.savePath,
						"Two Condition Query Report",
						this.csvPath
					});
                }
            }

            private static bool ct(string x)
        	{
        		return x == "";
        	}

            private static bool cu(string x)
        	{
        		return x == "";
        	}

            private static bool cv(string x)
        	{
        		return x == "";
        	}

            private static bool cw(string x)
        	{
        		return x == "";
        	}

            private static string cx(string x)
        	{
        		return x;
        	}

            private static string cy(string x)
        	{
        		return x;
        	}

            private static string cz(string x)
        	{
        		return x;
        	}

            private static string da(string x)
        	{
        		return x;
        	}

            private static string db(string x)
        	{
        		return x;
        	}

            private static string dc(string x)
        	{
        		return x;
        	}

            internal sealed class j
            {
                public twoConditionQuery.i dd;

                public twoConditionQuery.h de;

                public string name;
                public j()
                {
                }
                public bool df(NumericUpDown x)
            	{
            		return x.Name == this.name;
            	}
            }
            internal sealed class k
            {
                public twoConditionQuery.i dg;

                public twoConditionQuery.h dh;

                public string name;

                public k()
                {
                }
                public bool di(NumericUpDown x)
            	{
            		return x.Name == this.name;
            	}
            }
            internal sealed class l
            {
                public twoConditionQuery.i dj;

                public twoConditionQuery.h dk;

                public string stage;

                public l()
                {
                }
                public bool dl(NumericUpDown x)
            	{
            		return x.Name.Substring(2, 2) == this.stage;
            	}
            }
        }
    }
}
