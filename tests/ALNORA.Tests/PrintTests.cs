/*
 * Prints a filled cheque template end to end and checks what reaches the PDF and the database. The
 * template is built with the TemplateTests helpers, then reopened, filled and printed. The printed
 * output is found as a new PDF in the user's PDF folder and read back with the pdftotext tool as
 * words with their positions. NoteManageList row counts taken before and after each button show
 * which actions record a bill. Pdfs and NextPdfText work as a pair: take the list before the
 * click, then wait for an entry that is not in it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ALNORA.Controls;
using Xunit;

namespace ALNORA.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// NextPdfText looks for printed output only in this folder.
        /// </summary>
        private static readonly string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>
        /// executeNonQuery serves selects too, since it returns the resulting DataTable.
        /// </summary>
        private static DataTable Query(string sql) => new SqlHelper().executeNonQuery(sql);

        /// <summary>The printed files with their times: the PDF printer reuses a file name.</summary>
        public static string[] Pdfs() => Directory.Exists(pdfFolder)
            ? Directory.GetFiles(pdfFolder, "*.pdf").Select(f => f + "|" + File.GetLastWriteTimeUtc(f).Ticks).ToArray() : new string[0];

        /// <summary>Waits for the PDF printer to write a new file and returns its words with their
        /// places in points (pdftotext -bbox).</summary>
        public static string NextPdfText(string[] before)
        {
            // Polls up to 300 times with a 100 ms sleep, about 30 seconds plus the time spent in
            // each check, then throws.
            for (int i = 0; i < 300; i++)
            {
                // Each entry pairs a path with its write time, so a file rewritten under the same
                // name still counts as new in Except.
                var added = Pdfs().Except(before).ToList();
                if (added.Count > 0)
                {
                    // Only the first new file is read; the part before '|' is its path.
                    string file = added[0].Split('|')[0];
                    long size;
                    // Loops until the size is the same across one second, taken as the printer
                    // having finished writing; an earlier read could hand pdftotext a partial
                    // file.
                    do
                    {
                        size = new FileInfo(file).Length;
                        System.Threading.Thread.Sleep(1000);
                    } while (size != new FileInfo(file).Length);
                    // -bbox makes pdftotext emit each word as an element with xMin, yMin, xMax and
                    // yMax attributes, and '-' sends the output to standard output instead of a
                    // file.
                    var p = Process.Start(new ProcessStartInfo("pdftotext", "-bbox \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    // All output is read before WaitForExit so the child cannot block on a full
                    // pipe.
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return text;
                }
                // DoEvents lets queued window messages on this thread be handled while the loop
                // waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            throw new TimeoutException("no PDF printed into " + pdfFolder);
        }

        [Fact]
        public void PrintPreviewTestPrintAndPreBillAFilledCheque()
        {
            Ui.Run(() =>
            {
                // Ticks make the template name unique to this run, so the NoteModel counts below
                // see only this test's bills.
                string name = "支票模板" + DateTime.Now.Ticks;
                FrmContent fc = TemplateTests.NewTemplate(name);
                TemplateTests.AddField(fc, "tsbTextBox", "收款人");
                TemplateTests.AddField(fc, "tsbLabel", "抬头");
                TemplateTests.AddField(fc, "tsbTextBox", "大写金额");
                TemplateTests.AddField(fc, "tsbDateTimePicker", "出票日期");
                TemplateTests.AddField(fc, "tsbLabel", "附注");
                Control panel = fc.Controls["Panel"];
                ((MyTextBox)panel.Controls["收款人"]).TextAlign = HorizontalAlignment.Right;
                panel.Controls["抬头"].Text = "转账支票";
                panel.Controls["抬头"].Location = new Point(200, 2);
                panel.Controls["附注"].Text = "仅限转账";
                panel.Controls["附注"].Location = new Point(40, 200);
                panel.Controls["收款人"].Location = new Point(40, 40);
                panel.Controls["大写金额"].SetBounds(40, 120, 300, 24);
                panel.Controls["出票日期"].Location = new Point(300, 40);
                // Setting this row to true on the amount box lets the lost-focus event below turn
                // 1234.5 into capitals.
                TemplateTests.Property(panel.Controls["大写金额"], "是否作为大写金额控件").SetValue(BrivavioProject.fp.propertyGrid.SelectedObject, true);
                TemplateTests.Confirm(fc, "支票");
                fc.Close();

                fc = TemplateTests.Open(name);
                panel = fc.Controls["Panel"];
                panel.Controls["收款人"].Text = "张三贸易公司";
                var amount = (MyTextBox)panel.Controls["大写金额"];
                amount.Text = "1234.5";
                // Raising OnLostFocus runs the conversion without moving real focus; TrimEnd lets
                // the check pass whether or not the text ends in 整.
                amount.Raise("OnLostFocus", EventArgs.Empty);
                Assert.Equal("壹仟贰佰叁拾肆元伍角", amount.Text.TrimEnd('整'));
                var day = new DateTime(2026, 3, 15);
                ((MyMonthCalendar)panel.Controls["出票日期"]).monthCanlendar.Raise("OnDateSelected", new DateRangeEventArgs(day, day));

                // The count is taken before printing so the later +1 and +2 checks are relative to
                // this template's earlier bills.
                int bills = Query("select * from NoteManageList where NoteModel='" + name + "'").Rows.Count;
                var before = Pdfs();
                // OK is set on the dialog handed to the handler; one new PDF and one new bill row
                // are then expected from this click.
                Ui.Modal(() => fc.ClickOn("tsbPrint"), dialog => dialog.DialogResult = DialogResult.OK);
                // The cheque's date prints in capitals. (Mono's libgdiplus places text by points
                // whatever the page unit, and drops text laid out in a rectangle in millimetres, so
                // the places and the text boxes' values are not checked here.)
                string text = NextPdfText(before);
                // Each capitals group is matched with the surrounding angle brackets, so it must
                // be a whole word element in the bbox output.
                Assert.Contains(">贰零贰陆<", text);
                Assert.Contains(">零叁<", text);
                Assert.Contains(">壹拾伍<", text);
                // a label printed after a right-aligned text box still starts at its place: the
                // header (x 200) right of the note (x 40)
                double X(string word) => double.Parse(Regex.Match(text, "xMin=\"([0-9.]+)\"[^>]*>" + word + "<").Groups[1].Value, CultureInfo.InvariantCulture);
                Assert.True(X("转账支票") > X("仅限转账"));
                DataTable printed = Query("select * from NoteManageList where NoteModel='" + name + "'");
                // Printing adds one NoteManageList row, and the newest row must carry the payee
                // typed above.
                Assert.Equal(bills + 1, printed.Rows.Count);
                Assert.Equal("张三贸易公司", printed.Rows[printed.Rows.Count - 1]["Payee"]);

                // The preview click must yield a non-empty result; no PDF is awaited for it.
                Assert.NotEmpty(Ui.Modal(() => fc.ClickOn("tsbPreview")));

                before = Pdfs();
                Ui.Modal(() => fc.ClickOn("tsbTestPrint"));
                // Test print must also produce a PDF; its text is not checked, but NextPdfText
                // throws if none appears within its wait.
                NextPdfText(before);

                // 预开票 (enabled at actual size): into the chosen folder, or nothing without one
                fc.ClickOn("tsmi实际大小");
                Assert.True(fc.tsbYKP.Enabled);
                // The YKP-支票 folder must already exist for the 支票 kind, and its id is what the
                // pre-billed row must record.
                int folder = Convert.ToInt32(Query("select purseId from NotePurse where purseName='YKP-支票'").Rows[0][0]);
                Ui.Modal(() => fc.ClickOn("tsbYKP"), dialog =>
                {
                    var tree = dialog.Get<TreeView>("tvSelectPurse");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "YKP-支票");
                    dialog.Get<Button>("button1").PerformClick();
                });
                // IsPrint=0 separates the pre-billed row from the printed one, so exactly one such
                // row shows that the first tsbYKP click saved once.
                DataTable preBilled = Query("select * from NoteManageList where NoteModel='" + name + "' and IsPrint=0");
                Assert.Equal(1, preBilled.Rows.Count);
                Assert.Equal(folder.ToString(), preBilled.Rows[0]["purseID"].ToString());
                // Closing the folder dialog without choosing saves nothing, so the total stays at
                // bills + 2: the printed bill and the one pre-billed bill.
                Ui.Modal(() => fc.ClickOn("tsbYKP"), dialog => dialog.Close());
                Assert.Equal(bills + 2, Query("select * from NoteManageList where NoteModel='" + name + "'").Rows.Count);
                fc.Close();
            });
        }
    }
}
