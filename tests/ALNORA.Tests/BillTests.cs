/*
 * Runs the bill and bill-folder screens end to end through the application's own forms, and checks
 * each result in the database with SQL. Each test works inside Ui.Run: it opens the folder screen
 * from the main window, clicks toolbar buttons, and fills in the dialogs that appear. It then
 * reads NotePurse and NoteManageList rows back through SqlHelper. Folder names and bill numbers
 * carry DateTime.Now.Ticks, so rows left behind by earlier runs do not match the lookups by name
 * or number. Some tests skip the registration screens and insert their folder and bills with SQL
 * in Bills.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ALNORA.Tests
{
    public class BillTests
    {
        /// <summary>
        /// Scalar takes the first cell of the first row, so it throws when the query matches no row
        /// and ignores every row after the first.
        /// </summary>
        private static DataTable Query(string sql) => new SqlHelper().executeNonQuery(sql);

        private static object Scalar(string sql) => Query(sql).Rows[0][0];

        /// <summary>票据管理 from the main window.</summary>
        private static PurseManage OpenPurses()
        {
            // The cast assumes the clicked menu item left the folder screen as the active MDI
            // child, and fails if another child is in front.
            Ui.Main.ClickOn("tsmiPurseManage");
            return (PurseManage)Ui.Main.ActiveMdiChild;
        }

        /// <summary>Selects the row of the folder tree showing this text.</summary>
        private static void Select(PurseManage pm, string text)
        {
            // Casting to ListView reaches the flat list of displayed rows, not TreeListView.Items,
            // which holds only top-level items; so folders and bills at any depth can be found.
            // Every row whose text differs is deselected, so a null text clears the selection.
            foreach (ListViewItem item in ((ListView)pm.Get<TreeListView>("tlvPurse")).Items)
                item.Selected = item.Text == text;
        }

        /// <summary>添加票夹 under the selected folder (or at the top), answering AddPurse.</summary>
        private static void AddFolder(PurseManage pm, string parent, string name, string kind)
        {
            // With a null parent no row stays selected, which is how a folder is added at the top
            // level.
            Select(pm, parent);
            Ui.Modal(() => pm.ClickOn("tsbAddPurse"), d =>
            {
                d.Get<TextBox>("tbPurseName").Text = name;
                // A null kind leaves the dialog's own type; an unknown kind makes FindStringExact
                // return -1, which clears the selection.
                if (kind != null)
                    d.Get<ComboBox>("cmbNoteType").SelectedIndex = d.Get<ComboBox>("cmbNoteType").FindStringExact(kind);
                // Only the first text shown after the add button is checked, and it must report
                // 成功.
                Assert.Contains("成功", Ui.Modal(() => d.ClickOn("btnAddPurse"))[0]);
            });
        }

        /// <summary>The folder tree's own label edit ending with this name.</summary>
        private static void Rename(PurseManage pm, string name)
        {
            var tlv = pm.Get<TreeListView>("tlvPurse");
            // The method is looked up on ListView but is virtual, so Invoke runs TreeListView's
            // override, which raises its AfterLabelEdit with this name. Like a real edit, it
            // applies to the first selected row, so a row must be selected beforehand.
            typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tlv, new object[] { new LabelEditEventArgs(tlv.SelectedIndices[0], name) });
        }

        /// <summary>
        /// The name is pasted into the SQL as it is; with two folders of one name, Scalar returns
        /// the first id.
        /// </summary>
        private static int Folder(string name) => Convert.ToInt32(Scalar("select purseId from NotePurse where purseName='" + name + "'"));

        [Fact]
        public void FoldersAreAddedEditedRenamedAndDeleted()
        {
            Ui.Run(() =>
            {
                // The ticks make the name unique, so the names with 甲, 乙 and 丙 appended, and the
                // like query at the end, touch only this test's folders.
                string name = "票夹" + DateTime.Now.Ticks;
                PurseManage pm = OpenPurses();
                AddFolder(pm, null, name, "进账单");
                // Both children are added with the parent selected; the next assertion reads 甲's
                // parentId to prove it.
                AddFolder(pm, name, name + "甲", null);
                AddFolder(pm, name, name + "乙", null);
                Assert.Equal(Folder(name), Convert.ToInt32(Scalar("select parentId from NotePurse where purseName='" + name + "甲'")));
                Assert.Equal(3, Convert.ToInt32(Scalar("select noteTypeId from NotePurse where purseName='" + name + "乙'")));

                Select(pm, name + "乙");
                // The edit dialog saves through a button that is also named btnAddPurse.
                Ui.Modal(() => pm.ClickOn("tsbUpdatePurse"), d =>
                {
                    d.Get<RichTextBox>("rtbPurseDesc").Text = "备用";
                    Assert.Contains("成功", Ui.Modal(() => d.ClickOn("btnAddPurse"))[0]);
                });
                Assert.Equal("备用", Scalar("select purseDesc from NotePurse where purseName='" + name + "乙'"));

                Select(pm, name + "乙");
                pm.ClickOn("重命名票夹ToolStripMenuItem");
                // Renaming 乙 to its sibling's name must show exactly one message, and it must
                // mention 不允许重名; renaming it to 丙 must show none and leave one row named 丙.
                Assert.Contains("不允许重名", Ui.Modal(() => Rename(pm, name + "甲")).Single());
                Assert.Empty(Ui.Modal(() => Rename(pm, name + "丙")));
                Assert.Equal(1, Query("select * from NotePurse where purseName='" + name + "丙'").Rows.Count);

                pm.BindAllPurse(0, null);
                Select(pm, name);
                // The confirmation is answered with OK; success is expected in the second text
                // shown, not the first.
                var shown = Ui.Modal(() => pm.ClickOn("tsbDeletePurse"), m => m.DialogResult = DialogResult.OK);
                Assert.Contains("删除票夹成功", shown[1]);
                // The like pattern matches the parent and both children, so the children must be
                // deleted with the parent.
                Assert.Equal(0, Query("select * from NotePurse where purseName like '" + name + "%'").Rows.Count);
                pm.Close();
            });
        }

        [Fact]
        public void BlankBillsAreRegisteredOnceAndListed()
        {
            Ui.Run(() =>
            {
                // Ticks modulo 100000000 keep the prefix to at most nine characters, for example
                // R12345678.
                string name = "支票夹" + DateTime.Now.Ticks, prefix = "R" + DateTime.Now.Ticks % 100000000;
                PurseManage pm = OpenPurses();
                AddFolder(pm, null, name, "支票");
                Select(pm, name);
                Ui.Modal(() => pm.ClickOn("toolStripButton4"), register =>
                {
                    Ui.Modal(() => register.ClickOn("tsbAddNote"), d =>
                    {
                        d.Get<TextBox>("startNumber").Text = prefix;
                        // Three bills starting at 0098 are expected to be prefix0098, prefix0099
                        // and prefix0100, with the four-digit width kept.
                        d.Get<TextBox>("endNumber").Text = "0098";
                        d.Get<NumericUpDown>("nudZhangShu").Value = 3;
                        Assert.Contains("添加票据成功", Ui.Modal(() => d.ClickOn("btnConfirm")).Single());
                        // A second batch starting at 0100 would repeat the last bill of the first
                        // batch, so it must be refused with one message naming that number.
                        d.Get<TextBox>("endNumber").Text = "0100";
                        Assert.Contains("【" + prefix + "0100】已经在系统中存在", Ui.Modal(() => d.ClickOn("btnConfirm")).Single());
                        d.Close();
                    });
                    var listed = register.Get<DataGridView>("dgvNoteManage").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NoteNumber"].Value.ToString());
                    // Assert.Subset takes the superset first, so this checks that the three
                    // numbers are among the grid's rows, which may hold others.
                    Assert.Subset(listed.ToHashSet(), new[] { prefix + "0098", prefix + "0099", prefix + "0100" }.ToHashSet());
                    register.Close();
                });
                // Exactly three unused bills by admin prove that the refused second batch added
                // nothing.
                Assert.Equal(3, Scalar("select count(*) from NoteManageList where purseID=" + Folder(name) + " and StateID=0 and RegistrantUser='admin'"));
                // The registered bills also show as rows of the folder tree, found through the
                // base ListView rows.
                Assert.Contains(prefix + "0100", ((ListView)pm.Get<TreeListView>("tlvPurse")).Items.Cast<ListViewItem>().Select(i => i.Text));
                pm.Close();
            });
        }

        /// <summary>A folder of 支票 holding blank bills at this state; returns the bills' ids.</summary>
        private static int[] Bills(string folder, int state, params string[] numbers)
        {
            var sql = new SqlHelper();
            // The folder is created at the top level (parentId 0) with noteTypeId 1; each bill
            // gets this state, 365 in PeriodDate, Money 100 and the current time.
            sql.executeNonQuery("insert into NotePurse(purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) values('" + folder + "',0,'2024-01-01',0,'',1)", "insert");
            foreach (string number in numbers)
                sql.executeNonQuery("insert into NoteManageList(purseID,NoteNumber,StateID,PeriodDate,CreateDate,Money) values(" + Folder(folder) + ",'" + number + "'," + state + ",365,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',100)", "insert");
            // Ids are looked up by bill number alone, so the numbers must not already exist in
            // NoteManageList.
            return numbers.Select(n => Convert.ToInt32(Scalar("select ID from NoteManageList where NoteNumber='" + n + "'"))).ToArray();
        }

        /// <summary>Chooses the bill and template on the use screen.</summary>
        private static void Choose(NoteUse use, string number, string template)
        {
            var bills = use.Get<ComboBox>("cmbNoteNo");
            // Both combo boxes are matched on their shown text; text that is not found gives -1
            // and no selection.
            bills.SelectedIndex = bills.FindStringExact(number);
            var models = use.Get<ComboBox>("cmbPrintModel");
            models.SelectedIndex = models.FindStringExact(template);
        }

        [Fact]
        public void ABillIsUsedAndPrintedOrPreviewed()
        {
            // Only PDFs written after start count in the search at the end; start is set one
            // second early.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), payee = "单位" + DateTime.Now.Ticks % 10000;
            DateTime start = DateTime.Now.AddSeconds(-1);
            // Set inside Ui.Run and read after it, to check the second bill once the forms are
            // closed.
            int[] ids = null;
            Ui.Run(() =>
            {
                string name = "支票模板" + DateTime.Now.Ticks, folder = "领用夹" + DateTime.Now.Ticks;
                // A template with a 收款人 text field, widened to 300, is saved for 支票 and is later
                // chosen by its name on the use screen.
                FrmContent fc = TemplateTests.NewTemplate(name);
                TemplateTests.AddField(fc, "tsbTextBox", "收款人");
                fc.Controls["Panel"].Controls["收款人"].Width = 300;
                TemplateTests.Confirm(fc, "支票");
                fc.Close();
                ids = Bills(folder, 0, folder + "1", folder + "2");

                PurseManage pm = OpenPurses();
                // A folder of 进账单 must open NoteUseITB rather than NoteUse, so the screen depends
                // on the folder's bill type; it is closed before the test goes on.
                Select(pm, "YKP-进账单");
                pm.ClickOn("toolStripButton5");
                Assert.IsType<NoteUseITB>(Ui.Main.ActiveMdiChild);
                Ui.Main.ActiveMdiChild.Close();
                Select(pm, folder);
                pm.ClickOn("toolStripButton5");
                var use = (NoteUse)Ui.Main.ActiveMdiChild;
                Choose(use, folder + "1", name);
                Ui.Modal(() => use.Get<TextBox>("tbPayee").Raise("OnDoubleClick", EventArgs.Empty), contacts =>
                {
                    Ui.Modal(() => contacts.ClickOn("btnAdd"), d =>
                    {
                        // The fields are found by their full control names, which include a number
                        // and a '|'.
                        d.Controls.Find("1|单位名称*", true)[0].Text = payee;
                        d.Controls.Find("2|账号", true)[0].Text = "6222001";
                        Assert.Contains("添加信息成功", Ui.Modal(() => d.ClickOn("btn")).Single());
                        d.Close();
                    });
                    var grid = contacts.Get<DataGridView>("dgvCompanys");
                    // The new contact is chosen by its company name; Single fails if that name
                    // appears in more than one row.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["1|单位名称*"].Value.ToString() == payee).Cells["1|单位名称*"];
                    contacts.ClickOn("btnOK");
                });
                // Choosing the contact must also fill in its account number.
                Assert.Equal("6222001", use.Get<TextBox>("tbPayeeAcct").Text);
                use.Get<TextBox>("tbRMB").Text = "123.45";
                use.Get<CheckBox>("cbxPrint").Checked = true;
                // The claim message is expected first and the print result third among the texts
                // returned.
                var shown = Ui.Modal(() => use.ClickOn("btnConfirm"), m => m.Close(), print => print.AcceptButton.PerformClick());
                Assert.Contains("领用票据成功", shown[0]);
                Assert.Contains("打印成功", shown[2]);
                DataRow used = Query("select * from NoteManageList where ID=" + ids[0]).Rows[0];
                // A used bill is expected to have StateID 2, with the chosen payee and the typed
                // amount stored.
                Assert.Equal(2, used["StateID"]);
                Assert.Equal(payee, used["Payee"]);
                Assert.Equal(123.45m, Convert.ToDecimal(used["Money"]));

                Choose(use, folder + "2", name);
                use.Get<TextBox>("tbRMB").Text = "";
                // The amount is left empty and limit index 4 is chosen instead; after the run that
                // bill must have 万 in Limitation.
                use.Get<ComboBox>("cmbLimite").SelectedIndex = 4;
                use.Get<CheckBox>("cbxPrint").Checked = false;
                use.Get<CheckBox>("cbxPreview").Checked = true;
                Assert.Contains("领用票据成功", Ui.Modal(() => use.ClickOn("btnConfirm")).Single());
                // The preview is the only visible BrivavioProject other than the main window; it
                // must show the chosen template, with the payee in its 收款人 field.
                var preview = Application.OpenForms.OfType<BrivavioProject>().Single(f => f != Ui.Main && f.Visible);
                Assert.Equal(name, preview.fcActive.Text);
                Assert.Equal(payee, preview.fcActive.Controls["Panel"].Controls["收款人"].Text);
                preview.Hide();
                use.Close();
                pm.Close();
            });
            Assert.Equal(2, Scalar("select StateID from NoteManageList where ID=" + ids[1]));
            Assert.Equal("万", Scalar("select Limitation from NoteManageList where ID=" + ids[1]));
            // cups-pdf names every job alike, so the new PDF is told by its time and its text
            bool printed = false;
            // The search is repeated up to 100 times with a 200 ms sleep after each pass, so it
            // gives up after about 20 seconds.
            for (int i = 0; i < 100 && !printed; i++, Thread.Sleep(200))
                foreach (string pdf in Directory.GetFiles(pdfs).Where(f => File.GetLastWriteTime(f) > start))
                {
                    // pdftotext writes the text to standard output when "-" is given as the output
                    // file.
                    var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    printed |= text.StandardOutput.ReadToEnd().Contains(payee);
                }
            Assert.True(printed);
        }

        [Fact]
        public void AReimbursedBillIsVerified()
        {
            Ui.Run(() =>
            {
                string folder = "核销夹" + DateTime.Now.Ticks;
                // Both bills start at state 3, the state that the verify button works on in this
                // test.
                int[] ids = Bills(folder, 3, folder + "1", folder + "2");
                PurseManage pm = OpenPurses();
                Select(pm, folder + "2");
                Ui.Modal(() => pm.ClickOn("toolStripButton8"), d =>
                {
                    // The dialog must preselect the bill whose row was selected, here the second
                    // one.
                    Assert.Equal(ids[1], Convert.ToInt32(d.Get<ComboBox>("cmbNoteNo").SelectedValue));
                    d.Get<TextBox>("tbVerifyRemark").Text = "核对无误";
                    Assert.Contains("核销票据成功", Ui.Modal(() => d.ClickOn("btnConfirm")).Single());
                    d.Close();
                });
                DataRow verified = Query("select * from NoteManageList where ID=" + ids[1]).Rows[0];
                // Verifying sets StateID 4 and records admin and the remark, while the other bill
                // stays at 3.
                Assert.Equal(4, verified["StateID"]);
                Assert.Equal("admin", verified["VerifyUser"]);
                Assert.Equal("核对无误", verified["VerifyRemark"]);
                Assert.Equal(3, Scalar("select StateID from NoteManageList where ID=" + ids[0]));
                pm.Close();
            });
        }
        [Fact]
        public void ABillIsNoFolderToEditOrDelete()
        {
            Ui.Run(() =>
            {
                string folder = "票据夹" + DateTime.Now.Ticks;
                Bills(folder, 0, folder + "1");
                PurseManage pm = OpenPurses();
                var images = pm.Get<ImageList>("imageList");
                // Rebinding the tree must not add images to the shared ImageList.
                int shown = images.Images.Count;
                pm.BindAllPurse(0, null);
                Assert.Equal(shown, images.Images.Count);

                Select(pm, folder + "1");
                // With a bill row selected, the edit and delete buttons must show no dialog or
                // message, and the folder must remain.
                Assert.Empty(Ui.Modal(() => pm.ClickOn("tsbUpdatePurse")));
                Assert.Empty(Ui.Modal(() => pm.ClickOn("tsbDeletePurse")));
                Assert.Equal(1, Query("select * from NotePurse where purseName='" + folder + "'").Rows.Count);
                Select(pm, null);
                // With nothing selected the click must not throw before the screen closes.
                pm.ClickOn("tsmiAddNote");
                pm.Close();
            });
        }

        [Fact]
        public void ADepositSlipIsClaimedWithALimitInsteadOfAnAmount()
        {
            Ui.Run(() =>
            {
                string folder = "进账夹" + DateTime.Now.Ticks;
                int[] ids = Bills(folder, 0, folder + "1");
                // Changing the folder's type to 3 makes it open NoteUseITB, as the YKP-进账单 folder
                // does in the print test.
                new SqlHelper().executeNonQuery("update NotePurse set noteTypeId=3 where purseName='" + folder + "'", "update");
                PurseManage pm = OpenPurses();
                Select(pm, folder);
                pm.ClickOn("toolStripButton5");
                var use = (NoteUseITB)Ui.Main.ActiveMdiChild;
                // The only bill in the folder must already be chosen when the screen opens.
                Assert.Equal(ids[0], Convert.ToInt32(use.Get<ComboBox>("cmbNoteNo").SelectedValue));
                use.Get<TextBox>("tbRMB").Text = "";
                use.Get<ComboBox>("cmbLimite").SelectedIndex = 4;
                Assert.Contains("领用票据成功", Ui.Modal(() => use.ClickOn("btnConfirm")).Single());
                DataRow used = Query("select * from NoteManageList where ID=" + ids[0]).Rows[0];
                Assert.Equal(2, used["StateID"]);
                Assert.Equal("万", used["Limitation"]);
                use.Close();
                pm.Close();
            });
        }
    }
}
