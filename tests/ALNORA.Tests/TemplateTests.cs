/*
 * Builds, edits, saves and reopens bill templates through the main window, and exposes those steps
 * as static helpers that PrintTests also calls. NewTemplate makes a template from a plain 500 by
 * 250 image, and AddField adds a named field. Confirm saves, Open reopens by name, and Property
 * clicks a field and returns a row of its property window. The tests then check what a save writes
 * to the template's own table and to ModelIndex, how fields come back after reopening, and how
 * linked fields fill one another. Every caller shown runs the helpers inside Ui.Run, since they
 * act on Ui.Main.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALNORA.Controls;
using ALNORA.DrawAllGraphics;
using Xunit;

namespace ALNORA.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// executeNonQuery serves selects too, since it returns the resulting DataTable.
        /// </summary>
        private static DataTable Query(string sql) => new SqlHelper().executeNonQuery(sql);

        /// <summary>新建模板 with a bill image of its own; returns the template window.</summary>
        public static FrmContent NewTemplate(string name)
        {
            // The image goes to the temp folder under the template name; its 500 by 250 size
            // becomes the panel size checked later.
            string image = Path.Combine(Path.GetTempPath(), name + ".png");
            using (var bmp = new Bitmap(500, 250))
            {
                // The Graphics is disposed before Save, so the fill is complete when the file is
                // written.
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.LightYellow);
                bmp.Save(image);
            }
            Ui.Modal(() => Ui.Main.ClickOn("tsmiNewModel"), dialog =>
            {
                // The dialog's text boxes are taken by order: the first gets the name and the
                // second the image path.
                var boxes = dialog.Controls.OfType<TextBox>().ToList();
                boxes[0].Text = name;
                boxes[1].Text = image;
                dialog.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
            // The new template window is read from the main window's fcActive once the dialog is
            // done.
            return Ui.Main.fcActive;
        }

        /// <summary>A field tool button, answering the name dialog.</summary>
        public static void AddField(FrmContent fc, string tool, string name) =>
            Ui.Modal(() => fc.ClickOn(tool), d => { d.Get<TextBox>("tbName").Text = name; d.Get<Button>("btnOK").PerformClick(); });

        /// <summary>
        /// One press at from, one move and one release at to, so the draw area gets a shape
        /// spanning the two points.
        /// </summary>
        private static void Drag(Control c, Point from, Point to)
        {
            c.Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            c.Raise("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            c.Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        /// <summary>Confirms an edit; a new template is asked its kind first.</summary>
        public static void Confirm(FrmContent fc, string kind)
        {
            // A SaveNoteSelectType dialog gets the kind picked by exact text and OK; any other
            // dialog is closed. The joined messages must include 保存成功.
            var shown = Ui.Modal(() => fc.ClickOn("tsbConfirm"), d =>
            {
                if (d is SaveNoteSelectType)
                {
                    d.Get<ComboBox>("cmbType").SelectedIndex = d.Get<ComboBox>("cmbType").FindStringExact(kind);
                    d.Get<Button>("btnOK").PerformClick();
                }
                else d.Close();
            });
            Assert.Contains("保存成功", string.Join("|", shown));
        }

        public static FrmContent Open(string name)
        {
            Ui.Modal(() => Ui.Main.ClickOn("tsmiOpenModel"), d =>
            {
                // The open dialog must hold exactly one combo box, the list of template names.
                var models = d.Controls.OfType<ComboBox>().Single();
                models.SelectedIndex = models.FindStringExact(name);
                d.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
            return Ui.Main.fcActive;
        }

        /// <summary>Clicks a field in edit mode and finds a row of its property window.</summary>
        public static PropertyDescriptor Property(Control c, string name)
        {
            // The click selects the field, after which propertyGrid.SelectedObject holds its
            // model; callers pass that same object to SetValue.
            c.Raise("OnClick", EventArgs.Empty);
            object model = BrivavioProject.fp.propertyGrid.SelectedObject;
            return TypeDescriptor.GetProperties(model)[name];
        }

        [Fact]
        public void MakeEditSaveReopenAndSaveAsATemplate()
        {
            Ui.Run(() =>
            {
                string kind = "报销单" + DateTime.Now.Ticks, name = "模板" + DateTime.Now.Ticks;
                // A fresh kind for each run keeps this template's category and table apart from
                // other runs.
                new AddCategory().InsertCategory(kind);
                FrmContent fc = NewTemplate(name);
                Assert.Equal("UserMadeModel", fc.Name);
                Control panel = fc.Controls["Panel"];
                Assert.Equal(new Size(500, 250), panel.Size);

                Ui.Modal(() => fc.ClickOn("tsbTextBox"), d =>
                {
                    // With no name typed, OK must refuse with a 不能为空 message, and the dialog is
                    // closed without adding a field.
                    Assert.Contains("不能为空", Ui.Modal(() => d.Get<Button>("btnOK").PerformClick())[0]);
                    d.Close();
                });
                AddField(fc, "tsbTextBox", "收款人");
                AddField(fc, "tsbCombox", "用途");
                AddField(fc, "tsbDateTimePicker", "日期");
                AddField(fc, "tsbMoney", "金额一");
                AddField(fc, "tsbMoney", "金额二");
                AddField(fc, "tsbMoney", "合计");
                AddField(fc, "tsbCheckBox", "加急");
                AddField(fc, "tsbPic", "图片");
                AddField(fc, "tsbBarcode", "条码");
                AddField(fc, "tsbQRCode", "二维码");
                AddField(fc, "tsbLabel", "标签");
                // A second field named 收款人 must be refused with 已经有, and the click must produce
                // exactly that one message.
                var again = Ui.Modal(() => fc.ClickOn("tsbTextBox"), d =>
                {
                    d.Get<TextBox>("tbName").Text = "收款人";
                    Assert.Contains("已经有", Ui.Modal(() => d.Get<Button>("btnOK").PerformClick())[0]);
                    d.Close();
                });
                Assert.Single(again);

                // HandSelect comes first, then a tool; each Drag adds one shape, a line and then a
                // rectangle, counted later as 2 in GraphicsList.
                fc.ClickOn("HandSelect");
                var drawArea = panel.Controls.OfType<DrawArea>().Single();
                fc.ClickOn("Line");
                Drag(drawArea, new Point(10, 200), new Point(200, 200));
                fc.ClickOn("Rectangle");
                Drag(drawArea, new Point(300, 150), new Point(380, 220));

                var total = (MyMoney)panel.Controls["合计"];
                // The expression sums the two amount fields by bracketed name; after reopening,
                // 100 + 23.5 must show as 123.5.
                Property(total, "表达式").SetValue(BrivavioProject.fp.propertyGrid.SelectedObject, "[金额一]+[金额二]");
                // The position set through the grid row must come back as 320,40 after reopening.
                Property(total, "坐标").SetValue(BrivavioProject.fp.propertyGrid.SelectedObject, new Point(320, 40));
                panel.Controls["收款人"].Location = new Point(60, 30);

                Confirm(fc, kind);
                // The save must create a table named after the template whose columns include at
                // least these six fields.
                var columns = Query("select * from [" + name + "]").Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                Assert.Subset(columns.ToHashSet(), new[] { "收款人", "用途", "日期", "金额一", "合计", "加急" }.ToHashSet());

                // a second edit deletes a field and its column
                fc.ClickOn("tsbEdit");
                var menu = fc.Get<ContextMenuStrip>("cmsDeleteControl");
                var urgent = panel.Controls["加急"];
                // WndProc is protected, so the message is passed to it through reflection on the
                // 加急 field, which opens the delete menu used next.
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(urgent, new object[] { Message.Create(urgent.Handle, 0x007B, urgent.Handle, (IntPtr)0x00050005) });
                // The delete is confirmed with OK; the next save must then drop the 加急 column.
                Ui.Modal(() => menu.Items[0].PerformClick(), m => m.DialogResult = DialogResult.OK);
                menu.Close();
                Confirm(fc, kind);
                Assert.DoesNotContain("加急", Query("select * from [" + name + "]").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                fc.Close();

                fc = Open(name);
                panel = fc.Controls["Panel"];
                Assert.Null(panel.Controls["加急"]);
                foreach (string field in new[] { "收款人", "用途", "日期", "金额一", "金额二", "合计", "图片", "条码", "二维码", "标签" })
                    Assert.NotNull(panel.Controls[field]);
                Assert.Equal(kind, fc.categoryName);
                Assert.Equal(new Point(60, 30), panel.Controls["收款人"].Location);
                Assert.Equal(new Point(320, 40), panel.Controls["合计"].Location);
                // Both shapes drawn before saving must be restored with the template.
                Assert.Equal(2, panel.Controls.OfType<DrawArea>().Single().GraphicsList.Count);
                ((MyMoney)panel.Controls["金额一"]).tbWriteMoney.Text = "100";
                ((MyMoney)panel.Controls["金额二"]).tbWriteMoney.Text = "23.5";
                // The total is read after two refreshes and must show 100 + 23.5 as 123.5.
                panel.Controls["合计"].Refresh();
                panel.Controls["合计"].Refresh();
                Assert.Equal("123.5", ((MyMoney)panel.Controls["合计"]).tbWriteMoney.Text);

                // an edit that is cancelled leaves the saved template
                fc.ClickOn("tsbEdit");
                AddField(fc, "tsbTextBox", "临时");
                // panel is looked up again after cancelling, and it must lack 临时 but keep 收款人.
                Ui.Modal(() => fc.ClickOn("tsbCancel"));
                panel = fc.Controls["Panel"];
                Assert.Null(panel.Controls["临时"]);
                Assert.NotNull(panel.Controls["收款人"]);

                // zoom to 50% and back
                fc.ClickOn("tsmiFive");
                // The 50% zoom halves the panel width from 500 to 250, and actual size restores
                // 500.
                Assert.Equal(250, panel.Width);
                fc.ClickOn("tsmi实际大小");
                Assert.Equal(500, panel.Width);

                // save under another name, then open that one
                var saved = Ui.Modal(() => Ui.Main.ClickOn("tsmiSaveAs"), d =>
                {
                    d.Controls.OfType<TextBox>().Single().Text = name + "副本";
                    d.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                });
                Assert.Contains("保存成功", saved.Last());
                fc.Close();
                fc = Open(name + "副本");
                Assert.NotNull(fc.Controls["Panel"].Controls["合计"]);
                // The copy must keep the source template's kind in ModelIndex.
                Assert.Equal(kind, Query("select ModelCategory from ModelIndex where ModelName='" + name + "副本'").Rows[0][0]);
                // the copy of a user-made kind records its printed bills in its own table
                fc.Controls["Panel"].Controls["收款人"].Text = "王五";
                // The print click must yield a single entry, with OK set on the dialog.
                Assert.Single(Ui.Modal(() => fc.ClickOn("tsbPrint"), d => d.DialogResult = DialogResult.OK));
                // The copy's own table must hold the printed row, read back through the 收款人
                // column.
                Assert.Equal("王五", Query("select [收款人] from [" + name + "副本]").Rows[0][0]);
                fc.Close();
            });
        }
    

        [Fact]
        public void QuickFieldsOfferTheFieldsHistoryAndTheContactList()
        {
            Ui.Run(() =>
            {
                // Kind, template and company names are unique per run; the company row goes
                // straight into brivavio_往来单位列表, whose column names carry a number and a bar.
                string kind = "收据" + DateTime.Now.Ticks, name = "收据模板" + DateTime.Now.Ticks, company = "往来" + DateTime.Now.Ticks;
                new AddCategory().InsertCategory(kind);
                new SqlHelper().executeNonQuery("insert into [brivavio_往来单位列表]([1|单位名称*],[2|账号]) values('" + company + "','6222')", "insert");
                FrmContent fc = NewTemplate(name);
                AddField(fc, "tsbCombox", "经手人");
                AddField(fc, "tsbCombox", "单位");
                Control panel = fc.Controls["Panel"];
                panel.Controls["单位"].Location = new Point(10, 60);
                // Linking 单位 to a list table and column is what makes its double-click offer the
                // company grid used below.
                Property(panel.Controls["单位"], "关联表").SetValue(BrivavioProject.fp.propertyGrid.SelectedObject, "往来单位列表");
                Property(panel.Controls["单位"], "关联列").SetValue(BrivavioProject.fp.propertyGrid.SelectedObject, "单位名称");
                Confirm(fc, kind);
                fc.Close();

                // a printed bill of a user-made kind is recorded in the template's own table
                fc = Open(name);
                var clerk = (MyTextBox)fc.Controls["Panel"].Controls["经手人"];
                clerk.Text = "李四";
                Ui.Modal(() => fc.ClickOn("tsbPrint"), d => d.DialogResult = DialogResult.OK);
                // The value printed here is the one the history list below must offer.
                Assert.Equal("李四", Query("select [经手人] from [" + name + "]").Rows[0][0]);

                clerk.Text = "";
                // Double-clicking the empty field opens its history; selecting the printed name
                // and double-clicking the entry must write it back.
                Ui.Modal(() => clerk.Raise("OnDoubleClick", EventArgs.Empty), d =>
                {
                    var list = d.Get<ListBox>("lbHistory");
                    list.SelectedIndex = list.Items.IndexOf("李四");
                    list.Raise("OnDoubleClick", EventArgs.Empty);
                });
                Assert.Equal("李四", clerk.Text);

                var unit = (MyTextBox)fc.Controls["Panel"].Controls["单位"];
                Ui.Modal(() => unit.Raise("OnDoubleClick", EventArgs.Empty), d =>
                {
                    var grid = d.Get<DataGridView>("dgvCompanys");
                    // The row is chosen by the new company's name in the 1|单位名称* column, and OK
                    // must copy that name into the field.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["1|单位名称*"].Value.ToString() == company).Cells["1|单位名称*"];
                    d.Get<Button>("btnOK").PerformClick();
                });
                Assert.Equal(company, unit.Text);
                fc.Close();
            });
        }
        [Fact]
        public void AResizeHandleKeepsTheOppositeEdges()
        {
            Ui.Run(() =>
            {
                FrmContent fc = NewTemplate("缩放" + DateTime.Now.Ticks);
                AddField(fc, "tsbTextBox", "收款人");
                var field = (MyTextBox)fc.Controls["Panel"].Controls["收款人"];
                // The field starts at 100,100, sized 120 by 30, before any handle moves.
                field.SetBounds(100, 100, 120, 30);
                // Property is called only for its click, which selects the field; the returned row
                // is not used.
                Property(field, "名称");
                var handles = field.bc.Get<Label[]>("_lbl");
                // top-left, top-right and bottom-left corners, each dragged 20 out and 10 up or down
                foreach (var drag in new[] { new { handle = 0, x = -20, y = -10 }, new { handle = 2, x = 20, y = -10 }, new { handle = 6, x = -20, y = 10 } })
                {
                    Rectangle was = field.Bounds;
                    // Mouse positions are relative to the handle: down at 0,0 and up at the
                    // offset, so each drag moves the handle by x and y.
                    handles[drag.handle].Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    handles[drag.handle].Raise("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, drag.x, drag.y, 0));
                    handles[drag.handle].Raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, drag.x, drag.y, 0));
                    // Every drag grows the field by 20 in width and 10 in height, and the edge
                    // opposite the handle must stay put. For example, dragging top-left by -20,-10
                    // from 100,100,120,30 gives 80,90,140,40, with Right and Bottom staying at 220
                    // and 130.
                    Assert.Equal(was.Width + 20, field.Width);
                    Assert.Equal(was.Height + 10, field.Height);
                    // A negative x means the left edge moved, so Right is compared; otherwise Left
                    // is compared. The same holds for y with Bottom and Top.
                    Assert.Equal(drag.x < 0 ? was.Right : was.Left, drag.x < 0 ? field.Right : field.Left);
                    Assert.Equal(drag.y < 0 ? was.Bottom : was.Top, drag.y < 0 ? field.Bottom : field.Top);
                }
                fc.Close();
            });
        }

        [Fact]
        public void FilledFieldsFollowTheirLinks()
        {
            Ui.Run(() =>
            {
                string name = "联动" + DateTime.Now.Ticks;
                FrmContent fc = NewTemplate(name);
                foreach (string field in new[] { "大写", "小写", "格子" })
                    AddField(fc, "tsbTextBox", field);
                AddField(fc, "tsbDateTimePicker", "日期");
                AddField(fc, "tsbCheckBox", "加急");
                AddField(fc, "tsbMoney", "金额");
                AddField(fc, "tsbMoney", "备注码");
                AddField(fc, "tsbMoney", "合计");
                Confirm(fc, "支票");
                fc.Close();
                fc = Open(name);
                Control panel = fc.Controls["Panel"];

                // the date field's calendar closes when another field is clicked, and a deleted
                // linked date field is passed over
                var date = (MyMonthCalendar)panel.Controls["日期"];
                // Clicking the year box must show the calendar, and losing focus must hide it.
                date.tbYear.Raise("OnClick", EventArgs.Empty);
                Assert.True(date.monthCanlendar.Visible);
                date.tbYear.Raise("OnLostFocus", EventArgs.Empty);
                Assert.False(date.monthCanlendar.Visible);
                // No field is named 旧日期; selecting a date must still fill this field's year in
                // capitals.
                date.relationCalendarControl = "旧日期";
                var day = new DateTime(2026, 3, 15);
                date.monthCanlendar.Raise("OnMouseEnter", EventArgs.Empty);
                date.monthCanlendar.Raise("OnDateSelected", new DateRangeEventArgs(day, day));
                Assert.Equal("贰零贰陆", date.tbYear.Text);
                // After a pick, clicking and then leaving the year box must again leave the
                // calendar hidden.
                date.tbYear.Raise("OnClick", EventArgs.Empty);
                date.tbYear.Raise("OnLostFocus", EventArgs.Empty);
                Assert.False(date.monthCanlendar.Visible);

                // a check box linked to a deleted one still ticks
                var urgent = (MyCheckBox)panel.Controls["加急"];
                // No field is named 旧复选框; the click must still tick the box, which shows as a
                // background image being set.
                urgent.listRelationNames.Add(new ALNORA.ControlPropery.CheckBoxRelationProperty { 名称 = "旧复选框" });
                urgent.Raise("OnClick", EventArgs.Empty);
                Assert.NotNull(urgent.BackgroundImage);

                // the capitals fill the lower-case box and the cells; a limit passes empty text to
                // the conversion, and a deleted lower-case box leaves the cells filled
                var upper = (MyTextBox)panel.Controls["大写"];
                var lower = (MyTextBox)panel.Controls["小写"];
                var cells = (MyTextBox)panel.Controls["格子"];
                // upper converts to capitals and feeds both 小写 and the cell box; with the default
                // symbol switched off on both boxes, the lower-case text is compared as plain
                // digits.
                upper.isMoneyUpper = true;
                upper.limitation = "万";
                upper.relationLowerAmount = "小写";
                cells.relationMoneyControl = true;
                upper.isSelectDefaultSymbol = lower.isSelectDefaultSymbol = false;
                upper.Text = "1234.5";
                // Handler called directly: 1234.5 must put 1234.50 in 小写, with two decimals.
                upper.MyTextBox_LostFocus(upper, EventArgs.Empty);
                Assert.Equal("1234.50", lower.Text);
                upper.Text = "";
                // Empty text still converts and must give 0.00.
                upper.MyTextBox_LostFocus(upper, EventArgs.Empty);
                Assert.Equal("0.00", lower.Text);
                // No field is named 旧小写; the cells must still get 123450, the digits of 1234.50
                // without the decimal point.
                upper.relationLowerAmount = "旧小写";
                upper.Text = "1234.5";
                upper.MyTextBox_LostFocus(upper, EventArgs.Empty);
                Assert.Equal("123450", cells.moneyControlValue);

                // a cell box with links writes its lower-case box once, grouped, and an empty one
                // writes nothing
                cells.relationLowerAmount = "小写";
                cells.listRelationNames.Add(new ALNORA.ControlPropery.TextBoxRelationProperty { 名称 = "空" });
                cells.listRelationNames.Add(new ALNORA.ControlPropery.TextBoxRelationProperty { 名称 = "空" });
                cells.Text = "x";
                Assert.Equal("1,234.50", lower.Text);
                Assert.Equal("123450", cells.moneyControlValue);
                // With moneyControlValue empty, a text change writes nothing, so 小写 keeps
                // 1,234.50.
                cells.moneyControlValue = "";
                cells.Text = "y";
                Assert.Equal("1,234.50", lower.Text);

                // a sum over a field in text format counts its text as 0
                var amount = (MyMoney)panel.Controls["金额"];
                var code = (MyMoney)panel.Controls["备注码"];
                var total = (MyMoney)panel.Controls["合计"];
                // The code field uses a text format, so AB-12 counts as 0 and the sum of 100 and
                // AB-12 must stay 100.
                code.FormatSplit = "自动平均分隔格式(文本)";
                code.tbWriteMoney.Text = "AB-12";
                amount.tbWriteMoney.Text = "100";
                total.HuiZongSummary = "求和";
                total.listRelationNames.Add(new ALNORA.ControlPropery.MoneyRelationProperty { 名称 = "金额" });
                total.listRelationNames.Add(new ALNORA.ControlPropery.MoneyRelationProperty { 名称 = "备注码" });
                // The total is read after two refreshes, as in the template test.
                total.Refresh();
                total.Refresh();
                Assert.Equal("100", total.tbWriteMoney.Text);
                fc.Close();
            });
        }
    }
}
