/*
 * Drives the login window, the rights check, the main window's menus and the program's entry point
 * against the live database. The UI tests pass their steps to Ui.Run and answer dialogs in
 * callbacks, then check the NoteUser, NoteType, NotePurse, Currency and NoteManageList tables with
 * plain queries. Names built from DateTime.Now.Ticks keep the rows of one run apart from those of
 * another.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALNORA.Rights;
using Xunit;

namespace ALNORA.Tests
{
    public class StartTests
    {
        private static DataTable Query(string sql) => new SqlHelper().executeNonQuery(sql);

        [Fact]
        public void LoginRefusesWrongPasswordAndAcceptsTheRightOne()
        {
            Ui.Run(() =>
            {
                var login = new Login();
                login.Show();
                login.tbUserName.Text = "admin";
                login.tbPassWord.Text = "wrong";
                // A wrong password must yield exactly one message mentioning 密码错误 and leave
                // DialogResult at None, so no successful login is reported.
                var shown = Ui.Modal(() => login.btnLogin.PerformClick());
                Assert.Single(shown);
                Assert.Contains("密码错误", shown[0]);
                Assert.Equal(DialogResult.None, login.DialogResult);

                login.tbUserName.Text = "";
                // With an empty user name, the first message must mention 不能为空.
                Assert.Contains("不能为空", Ui.Modal(() => login.btnLogin.PerformClick())[0]);

                login.tbUserName.Text = "admin";
                login.tbPassWord.Text = "admin";
                // The right pair must show no message at all and set DialogResult to OK; the
                // rights, the note count and the user id are then read back from the static
                // members on BrivavioProject and Login.
                Assert.Empty(Ui.Modal(() => login.btnLogin.PerformClick()));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.True(BrivavioProject.userRight.HasRights(ERights.PreBillNote));
                // StaticNoteCount must equal the count of all NoteManageList rows; both are
                // compared as strings, so the integer type the query returns plays no part.
                Assert.Equal(Query("select count(*) from NoteManageList").Rows[0][0].ToString(), Login.StaticNoteCount.ToString());
                Assert.Equal("admin", Query("select * from NoteUser where Id=" + BrivavioProject.userIdForMain).Rows[0]["userName"]);
                login.Close();
            });
        }

        [Fact]
        public void HasRightsNeedsEveryBitOfTheRight()
        {
            // HasRights on a long must be true only when every bit of the right is set; EditModel
            // needs a bit outside Print|UseNote for the second check to hold.
            long rights = (long)(ERights.Print | ERights.UseNote);
            Assert.True(rights.HasRights(ERights.Print));
            Assert.False(rights.HasRights(ERights.EditModel));
        }

        [Fact]
        public void MainWindowAddsAKindOfBillWithItsPreBillFolder()
        {
            Ui.Run(() =>
            {
                var main = Ui.Main;
                string name = "旅行" + System.DateTime.Now.Ticks;
                // A single opening of the dialog tries an empty name, an existing one (支票) and
                // then a fresh one; each OK click must produce its own message.
                var shown = Ui.Modal(() => main.ClickOn("tsmiAddCategory"),
                    dialog =>
                    {
                        var box = dialog.Get<TextBox>("textBox1");
                        var ok = dialog.Get<Button>("button1");
                        Assert.Contains("不能为空", Ui.Modal(() => ok.PerformClick())[0]);
                        box.Text = "支票";
                        Assert.Contains("已经存在", Ui.Modal(() => ok.PerformClick())[0]);
                        box.Text = name;
                        Assert.Contains("添加成功", Ui.Modal(() => ok.PerformClick())[0]);
                    });
                Assert.Single(shown);
                DataTable kind = Query("select * from NoteType where noteTypeName='" + name + "'");
                // A new kind must get a non-null noteImg and its own pre-bill folder, named YKP-
                // plus the kind and tied by noteTypeId.
                Assert.NotEqual(System.DBNull.Value, kind.Rows[0]["noteImg"]);
                Assert.Equal(1, Query("select * from NotePurse where purseName='YKP-" + name + "' and noteTypeId=" + kind.Rows[0]["ID"]).Rows.Count);
            });
        }

        [Fact]
        public void MainWindowAddsACurrencyOnceAndShowsTheAboutBox()
        {
            Ui.Run(() =>
            {
                var main = Ui.Main;
                string name = "港币" + System.DateTime.Now.Ticks;
                // Each call opens the currency dialog, fills the same name and symbol, and closes
                // the dialog if the click left it open; the first call must report 成功 and the
                // second 存在, leaving exactly one Currency row.
                void Add(string expected) => Ui.Modal(() => main.ClickOn("tsmiAddCurrency"),
                    dialog =>
                    {
                        dialog.Get<TextBox>("tbName").Text = name;
                        dialog.Get<TextBox>("tbSymbol").Text = "HK$";
                        Assert.Contains(expected, Ui.Modal(() => dialog.Get<Button>("btnCurrency").PerformClick())[0]);
                        if (dialog.Visible) dialog.Close();
                    });
                Add("成功");
                Add("存在");
                Assert.Equal(1, Query("select * from [Currency] where MoneyName='" + name + "'").Rows.Count);

                bool closed = false;
                // The about box's protected OnClick is invoked through reflection, and the
                // FormClosed handler records that a click closes the window.
                Ui.Modal(() => main.ClickOn("tsmiAbout"), about =>
                {
                    about.FormClosed += delegate { closed = true; };
                    about.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(about, new object[] { System.EventArgs.Empty });
                });
                Assert.True(closed);
            });
        }
    

        [Fact]
        public void StartEndsOnACancelledLoginAndRunsTheMainWindowAfterAGoodOne()
        {
            // Main is private and static on ALNORA.Program, so it is found and invoked through
            // reflection.
            var main = typeof(Login).Assembly.GetType("ALNORA.Program").GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // This start gets a property window of its own; the tests' main window keeps its one.
            var instance = typeof(FrmProperty).GetField("Instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // Both values are restored after the thread ends and before any assertion can throw,
            // so later tests get the main window's property window back.
            var keep = new[] { BrivavioProject.fp, instance.GetValue(null) };
            instance.SetValue(null, null);
            Exception error = null;
            string ran = null;
            // Main runs on its own STA thread, as Windows Forms requires a single-threaded
            // apartment; any exception is caught into error so it is reported on the test thread.
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    // First start: cancelling the login must end Main without a main window.
                    Ui.Modal(() => main.Invoke(null, null), login => login.Get<Button>("btnCancel").PerformClick());
                    // Without this timer the second Main call would stay in its message loop; once
                    // a BrivavioProject window with a handle on this thread exists, the timer
                    // records its title and closes it.
                    var closer = new Timer { Interval = 200 };
                    closer.Tick += delegate
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f is BrivavioProject && f.IsHandleCreated && !f.InvokeRequired) { ran = f.Text; f.Close(); break; }
                    };
                    closer.Start();
                    Ui.Modal(() => main.Invoke(null, null), login =>
                    {
                        login.Get<TextBox>("tbUserName").Text = "admin";
                        login.Get<TextBox>("tbPassWord").Text = "admin";
                        login.Get<Button>("btnLogin").PerformClick();
                    });
                    closer.Stop();
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // The 60 second limit turns a hung start into a failure rather than a hung test run.
            Assert.True(thread.Join(60000));
            BrivavioProject.fp = (FrmProperty)keep[0];
            instance.SetValue(null, keep[1]);
            Assert.Null(error);
            // The title shows that the main window really ran after the good login.
            Assert.Equal("票据打印管理系统", ran);
        }
    }
}
