using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALNORA.Tests
{
    /// <summary>
    /// Runs test code on one STA thread that owns every window, starting from a fresh database
    /// built from the program's own script; answers the modal dialogs the code opens.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            File.Delete(Application.StartupPath + "/票据管理.db");
            var thread = new Thread(() => { foreach (var a in work.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        private static BrivavioProject main;

        /// <summary>
        /// The one main window, shown as after a login (call inside Run).
        /// </summary>
        public static BrivavioProject Main
        {
            get
            {
                if (main == null)
                {
                    var login = new Login();
                    login.Show();
                    login.tbUserName.Text = "admin";
                    login.tbPassWord.Text = "admin";
                    login.btnLogin.PerformClick();
                    login.Close();
                    main = new BrivavioProject();
                    main.Show();
                }
                return main;
            }
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null)
                throw new TargetInvocationException(error.Message + "\n" + error.StackTrace, error);
        }

        /// <summary>
        /// Runs action; each modal window it opens is handed to the next answer (or closed when
        /// none is left). Returns the title and text of each, in order.
        /// </summary>
        public static List<string> Modal(Action action, params Action<Form>[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || handled.Contains(f))
                        continue;
                    handled.Add(f);
                    // The program never disposes its dialogs, and Mono's finalizer of a dialog
                    // whose owner is already finalized crashes the ending test run.
                    GC.SuppressFinalize(f);
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(f.Text + ":" + (text != null ? text.GetValue(f) : ""));
                    if (Environment.GetEnvironmentVariable("UI_TRACE") != null) Console.Error.WriteLine("modal " + seen[seen.Count - 1]);
                    try
                    {
                        if (seen.Count <= answers.Length)
                            answers[seen.Count - 1](f);
                        else
                            f.Close();
                    }
                    catch (Exception e)
                    {
                        failure = failure ?? e;
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            if (failure != null)
                throw new TargetInvocationException(failure.Message, failure);
            return seen;
        }
    }
}

namespace ALNORA.Tests
{
    public static class Reflect
    {
        /// <summary>A private field or control of the program's forms, by name.</summary>
        public static T Get<T>(this object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Raises a protected On... handler of a control, as a user's mouse would.</summary>
        public static void Raise(this Control c, string handler, EventArgs e)
        {
            c.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>Clicks a menu item or button the way a user does.</summary>
        public static void ClickOn(this object o, string name)
        {
            var item = o.Get<object>(name);
            if (item is ToolStripItem tsi) tsi.PerformClick();
            else ((Button)item).PerformClick();
        }
    }
}
