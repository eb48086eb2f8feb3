// Test host: runs the program's windows on one UI thread with a message loop, answers modal dialogs (message
// boxes, file dialogs, the program's own dialogs), starts every test from a fresh copy of the sample database and
// serves the sample documents through the document server stand-in (stubs/docserver.py).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CWHR.Tests
{
    public static class Ui
    {
        public static readonly string Root = findRoot();
        public static readonly string DataDir = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "Data") + "/";

        // Text of each modal dialog closed by the watcher ("caption: message" for message boxes), in order.
        public static readonly List<string> Dialogs = new List<string>();

        // Handlers for the next modal dialogs, used in order; a dialog that a handler leaves open is closed with OK.
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        private static Control invoker;
        private static parentMain main;

        static Ui()
        {
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
            startDocumentServer();
        }

        // Starts the UI thread (outside the type initializer, which the thread's own code would wait for).
        private static void start()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 100 };
                watcher.Tick += (s, e) => watchDialogs();
                watcher.Start();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                invoker.Invoke((MethodInvoker)Application.ExitThread);
                thread.Join();
            };
        }

        // Runs action on the UI thread and waits for it; an exception is thrown again here.
        public static void Run(Action action)
        {
            lock (answers)
            {
                if (invoker == null)
                {
                    start();
                }
            }
            Exception error = null;
            invoker.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
            {
                throw new TargetInvocationException(error.Message, error);
            }
        }

        public static T Get<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => result = func());
            return result;
        }

        // Waits, with the message loop running, until condition holds on the UI thread.
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Get(condition))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Condition not met within " + seconds + " s.");
                }
                Thread.Sleep(100);
            }
        }

        // The program's main window, opened once and again after a test closed it. Call on the UI thread.
        public static parentMain Main
        {
            get
            {
                if (main == null || main.IsDisposed)
                {
                    main = new parentMain();
                    main.Show();
                }
                return main;
            }
        }

        // Clicks a menu item of the main window, found by its Text under the top-level item of that Text.
        public static void ClickMenu(string top, string item = null)
        {
            Run(() =>
            {
                ToolStripMenuItem menu = Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == top);
                if (item != null)
                {
                    menu = menu.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == item);
                }
                menu.PerformClick();
            });
        }

        // The open child window of the main window of type T (the last one opened).
        public static T Child<T>() where T : Form
        {
            return Get(() => Main.MdiChildren.OfType<T>().LastOrDefault());
        }

        // Closes every child window, forgets the dialogs seen so far and restores the sample database.
        public static void Reset()
        {
            Run(() =>
            {
                foreach (Form child in Main.MdiChildren)
                {
                    child.Close();
                    child.Dispose();
                }
            });
            lock (Dialogs)
            {
                Dialogs.Clear();
                answers.Clear();
            }
            File.Copy(DataDir + "sample.sdf", DataDir + "CWHR.sdf", true);
        }

        // Queues a handler for the next modal dialog.
        public static void Answer(Action<Form> handler)
        {
            lock (Dialogs)
            {
                answers.Enqueue(handler);
            }
        }

        public static void AnswerWith(DialogResult result)
        {
            Answer(f => f.DialogResult = result);
        }

        // Answers the next file dialog with path, as a user who types the name and presses Open or Save.
        public static void AnswerFile(string path)
        {
            Answer(f =>
            {
                ComboBox name = All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                All<Button>(f).First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK").PerformClick();
            });
        }

        public static List<string> DialogTexts()
        {
            lock (Dialogs)
            {
                return Dialogs.ToList();
            }
        }

        // Every control of type T under root, by depth.
        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T)
                {
                    yield return (T)c;
                }
                foreach (T inner in All<T>(c))
                {
                    yield return inner;
                }
            }
        }

        // The control called name under root.
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        // A private or internal field of obj.
        public static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(obj);
        }

        // Calls a private method of obj.
        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(obj, args);
        }

        // Runs SQL against the test database, e.g. to add a test's own rows.
        public static void Sql(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DataDir + "CWHR.sdf"))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        private static void watchDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || seen.Contains(form))
                {
                    continue;
                }
                seen.Add(form);
                Action<Form> handler = null;
                lock (Dialogs)
                {
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Dialogs.Add(message != null ? form.Text + ": " + message.GetValue(form) : form.GetType().Name + ": " + form.Text);
                    if (answers.Count > 0)
                    {
                        handler = answers.Dequeue();
                    }
                }
                if (handler != null)
                {
                    handler(form);
                }
                if (form.Visible && form.DialogResult == DialogResult.None)
                {
                    form.DialogResult = DialogResult.OK;
                }
            }
        }

        private static string findRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(typeof(Ui).Assembly.Location));
            while (!File.Exists(Path.Combine(dir.FullName, "stubs/docserver.py")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        private static void startDocumentServer()
        {
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Root + "/stubs/docserver.py\" 8788") { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { server.Kill(); } catch { } };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch { } };
            for (int i = 0; i < 100 && !appControl.CheckForInternetConnection(); i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
