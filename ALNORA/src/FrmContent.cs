/*
 * Displays one note template in a form so the user can fill it in, print it, preview it, zoom it
 * and edit its layout, and records each printed or pre-billed note in the database. The field
 * controls live in the child panel named "Panel". printDocument_PrintPage walks that panel's
 * children and draws each one in millimetres plus printProperty's offsets. The print and pre-bill
 * paths then call printBackUpdateInfo, which builds UPDATE or INSERT SQL from controls found by
 * fixed names. Editing runs from tsbEdit_Click to either tsbConfirm_Click, which applies the
 * column changes queued in listAddAndDelete and saves, or tsbCancel_Click, which rebuilds the
 * panel from the saved template. Zooming re-lays every child from the saved positions stored in
 * its Tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALNORA.Controls;
using ALNORATools;
using ALNORA.DrawAllGraphics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Drawing.Printing;
using ALNORA.ControlPropery;
using System.Drawing.Drawing2D;
using ALNORA.Rights;
using Microsoft.Win32;

namespace ALNORA
{
    public partial class FrmContent : FrmModel
    {
        public string saveAsName = "";

        public FrmProperty frmProperty;//用来调用的控件的frmProperty对象自己
        public FrmPrintProperty frmPrintProperty;
        public FrmPanelProperty frmPanelProperty;         
        public bool isSaveAs;
        /// <summary>
        /// Used as the note category by printBackUpdateInfo and copied into every queued column
        /// change; values other than "支票", "电汇凭证", "贷记凭证" and "进账单" are treated as a custom note,
        /// whose data lives in a table named after the form's Text.
        /// </summary>
        public string categoryName = "";
        /// <summary>
        /// Value -1 makes ControlVisible hide the toolbar. Value 0 marks a new note:
        /// printBackUpdateInfo inserts a row for it, the pre-bill button is only switched on for
        /// it, and tsbNewNote reads "新票". Any other value is the ID of the row that a print
        /// updates.
        /// </summary>
        public int noteIdAsFrmcontent = -1;
        /// <summary>
        /// Value -1 means no purse has been chosen. tsbYKP_Click resets it to -1 before showing its
        /// dialog and stops if it is still -1 afterwards. Every insert in printBackUpdateInfo
        /// writes it into the purse column as it stands.
        /// </summary>
        public int purseIdAsFrmcontent = -1;
        
      
        /// <summary>
        /// Shared by tsbPrint_Click and tsbPreview_Click, with its PrintPage wired once in the
        /// constructor. Both handlers overwrite its settings from the user's stored blobs when they
        /// exist. The preview also replaces its paper size with the panel size, and that paper size
        /// stays on this object afterwards.
        /// </summary>
        public PrintDocument printDocument;
        /// <summary>
        /// Screen Graphics created in the constructor and kept for the form's lifetime. Its
        /// measurements are in screen pixels, which matches control positions, so
        /// printDocument_PrintPage uses it for the date parts and the grid cells while the printer
        /// Graphics is in millimetres.
        /// </summary>
        Graphics gMeasureString;

        /// <summary>
        /// Millimetres per inch. Coordinate * MillimetresPerInch / MConvertP.px gives the
        /// millimetre position used while the page unit is Millimeter. For example, with
        /// MConvertP.px at 100, X = 200 prints at 200 * 25.4 / 100 = 50.8 mm.
        /// </summary>
        private const decimal MillimetresPerInch = 25.4M;
        
        /// <summary>
        /// Set only by tsbYKP_Click just before it calls printBackUpdateInfo. That method writes
        /// IsPrint as 0 while this is true and as -1 otherwise, then clears it, so a print that
        /// follows a pre-bill records a printed row.
        /// </summary>
        private bool isPreBill = false;

        /// <summary>
        /// The saved template size. BrivavioProject_Resize divides the panel's new size by these
        /// values to get the ratios.
        /// </summary>
        private double panelOldWidth;
        private double panelOldHeight;
        /// <summary>
        /// Template last read by ZoomControl; each zoom reads it again from storage by the form's
        /// Text rather than reusing this copy.
        /// </summary>
        BrivavioRecordData trdZoom;
        /// <summary>
        /// True from tsbEdit_Click until tsbConfirm_Click or tsbCancel_Click finishes; both of
        /// those show a message and do nothing while it is false. tsbNewNote_Click sets it so that
        /// it can reuse the cancel path.
        /// </summary>
        public bool isEditing = false;

        /// <summary>
        /// The drawing surface inside the panel. tsbEdit_Click finds it, or creates one through
        /// SetStateOfControls, before ShowProperty, HandSelect_Click and the shape buttons use it,
        /// so those depend on an edit having begun.
        /// </summary>
        private DrawArea drawArea = null;
        /// <summary>
        /// Created around drawArea in SetStateOfControls; the form only holds the reference.
        /// </summary>
        private DragDropManager dragDropManager;
        /// <summary>
        /// When true, tsbCancel_Click rebuilds the panel without putting back the values typed
        /// before. tsbNewNote_Click sets it, and tsbCancel_Click resets it at the end.
        /// </summary>
        public bool isClear = false;

        public FrmContent()
        {
            // The designer fields must exist first, because the lines below use the form handle
            // and add a handler to a new document.
            InitializeComponent();
            // CreateGraphics makes the window handle exist and returns a screen Graphics, which is
            // kept for text measurement in pixels.
            this.gMeasureString = this.CreateGraphics();
            printDocument = new PrintDocument();
            // Wired once here. tsbTestPrint_Click prints with its own PrintDocument and a
            // different handler, so a test page never runs printDocument_PrintPage.
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
        }

        #region static data
        /// <summary>
        /// Shared helper: executeNonQuery with one argument returns a DataTable and serves every
        /// SELECT here, while the two-argument form runs the UPDATE, INSERT and DELETE statements.
        /// </summary>
        private SqlHelper sqlHelper = new SqlHelper();

        /// <summary>
        /// One pending column change for the note's table, queued while editing and applied in
        /// queue order by tsbConfirm_Click. ifIsAdd chooses insertField or deleteField; type is
        /// "Text", "Date" or "Bool" for adds and stays unset for deletes.
        /// </summary>
        public class AddAndDeleteField
        {
            public string noteCategory;
            public string fieldName;
            public string tableName;
            public string type;
            public bool ifIsAdd;
        }

        /// <summary>
        /// Emptied after tsbConfirm_Click applies it and after tsbCancel_Click discards it. Adding
        /// a control and then deleting it before confirming leaves two entries, so on confirm the
        /// column is first added and then dropped.
        /// </summary>
        List<AddAndDeleteField> listAddAndDelete = new List<AddAndDeleteField>();

        /// <summary>
        /// 只允许反序列化打印设置相关的类型
        /// </summary>
        private sealed class PrintSettingsBinder : SerializationBinder
        {
            /// <summary>
            /// Returning null lets BinaryFormatter resolve the type by its own rules, so only types
            /// named under System.Drawing.Printing in an assembly whose name begins with
            /// "System.Drawing," get through. Every other type name throws and stops Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The comma after "System.Drawing" is part of the prefix, so an assembly whose
                // name merely starts with those letters and continues differently does not match.
                if (assemblyName != null && assemblyName.StartsWith("System.Drawing,") && typeName != null && typeName.StartsWith("System.Drawing.Printing."))
                {
                    return null;
                }
                // The print, preview and test-print handlers do not catch around Deserialize, so
                // this exception leaves the click handler that started the load.
                throw new SerializationException("不允许的类型：" + typeName);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value inside a quoted SQL literal: it's becomes
            // it''s. Null comes back as null, which string concatenation turns into nothing, so
            // the literal ends up as ''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 模板内容控制模块
        /// <summary>
        /// 是否显示菜单栏
        /// </summary>
        public void ControlVisible()
        {
            // With no note shown, the toolbar and all three property windows are hidden; any other
            // ID shows the toolbar and leaves the windows as they are.
            if (noteIdAsFrmcontent == -1)
            {
                toolStripVisible.Visible = false;
                if (frmProperty != null)
                {
                    frmProperty.Hide();
                }
                if (frmPrintProperty != null)
                {
                    frmPrintProperty.Hide();
                }
                if (frmPanelProperty != null)
                {
                    frmPanelProperty.Hide();
                }
            }
            else
            {
                toolStripVisible.Visible = true;
            }

            // The same button runs tsbNewNote_Click either way; only its caption depends on
            // whether the note is new.
            if (noteIdAsFrmcontent == 0)//预开票
            {
                tsbNewNote.Text = "新票";
            }
            else//不是预开票
            {
                tsbNewNote.Text = "清空";
            }

            // This runs after the hiding above, so a form named "UserMadeModel" always ends with
            // its property windows shown, even when the toolbar is hidden.
            if (this.Name == "UserMadeModel")
            {
                if (frmProperty != null)
                {
                    frmProperty.Show();
                }
                if (frmPrintProperty != null)
                {
                    frmPrintProperty.Show();
                }
                if (frmPanelProperty != null)
                {
                    frmPanelProperty.Show();
                }
            }
        }

        /// <summary>
        /// SelectedObject is cleared before hiding so the shared property grids stop referring to
        /// controls of a form that is closing. Nothing is touched when the form is neither
        /// "UserMadeModel" nor showing its toolbar.
        /// </summary>
        private void FrmContent_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Name == "UserMadeModel" || toolStripVisible.Visible)
            {
                if (frmProperty != null)
                {
                    frmProperty.propertyGrid.SelectedObject = null;
                    frmProperty.Hide();
                }
                if (frmPrintProperty != null)
                {
                    frmPrintProperty.propertyGrid1.SelectedObject = null;
                    frmPrintProperty.Hide();
                }
                if (frmPanelProperty != null)
                {
                    frmPanelProperty.propertyGrid1.SelectedObject = null;
                    frmPanelProperty.Hide();
                }
            }
        }


        /// <summary>
        /// 在编辑的时候显示属性窗体
        /// </summary>
        public void ShowProperty()
        {
            // Does nothing while the toolbar is hidden, so a form showing no note never enters the
            // editing layout from here.
            if (toolStripVisible.Visible)
            {
                if (frmProperty != null)
                {
                    frmProperty.Show();
                    // timer1 is started here and stopped in HideProperty, so the two calls must
                    // stay paired.
                    frmProperty.timer1.Start();
                }
                if (frmPrintProperty != null)
                {
                    frmPrintProperty.Show();
                }
                if (frmPanelProperty != null)
                {
                    frmPanelProperty.Show();
                }
                // Editing always starts with the shape tools folded away and the drawing surface
                // disabled; HandSelect_Click toggles them later. drawArea must already be set,
                // which tsbEdit_Click ensures before it calls this.
                tsEditTools.Visible = true;
                HandSelect.Text = "打开画板";
                Line.Visible = false;
                Ellipse.Visible = false;
                Rectangle.Visible = false;
                Pencil.Visible = false;
                drawArea.Enabled = false;
            }
        }


        /// <summary>
        /// 在取消编辑的时候隐藏属性欄
        /// </summary>
        public void HideProperty()
        {
            if (toolStripVisible.Visible)
            {
                if (frmProperty != null)
                {
                    // Mirrors ShowProperty: the grid is cleared and its timer stopped before
                    // hiding. The print property window is hidden but keeps its selected object.
                    frmProperty.propertyGrid.SelectedObject = null;
                    frmProperty.timer1.Stop();
                    frmProperty.Hide();
                }
                if (frmPrintProperty != null)
                {
                    frmPrintProperty.Hide();
                }
                if (frmPanelProperty != null)
                {
                    frmPanelProperty.propertyGrid1.SelectedObject = null;
                    frmPanelProperty.Hide();
                }
                tsEditTools.Visible = false;
            }
        }
        #endregion

        #region 以模板形式存储
        /// <summary>
        /// 存储带有内容的模板
        /// </summary>
        public void tsbSave_Click(object sender, EventArgs e)
        {
            // SaveData receives the whole form and the current offsets. Any exception becomes a
            // single warning and the method returns normally, which is also what tsbConfirm_Click
            // relies on when it calls this after applying column changes.
            BrivavioRecordData sr = new BrivavioRecordData();
            try
            {
                sr.SaveData(this, printProperty.XOffset, printProperty.YOffset);
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show("保存失败!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }            
        }
        #endregion

        #region 打印模块
        public void tsbPrint_Click(object sender, EventArgs e)
        {   
            // With no printer installed the method stops before the voice check, before reading
            // settings and before any database work.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("您没有安装打印设备！请先安装打印设备！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }            

            // Speeh returns false only when the user cancels after hearing the amount; every
            // failure inside it lets printing go ahead.
            if (!Speeh())
            {
                return;
            }
            
            PrintDialog pdMain = new PrintDialog();
            // PageSettings and PrintSettings of the logged-in user's NoteUser row hold
            // binary-serialized PageSettings and PrinterSettings. When PageSettings is DBNull the
            // document keeps whatever settings it already has.
            string strSql = "select * from NoteUser where Id=" + BrivavioProject.userIdForMain;
            DataTable dt = sqlHelper.executeNonQuery(strSql);
            if(dt.Rows[0]["PageSettings"] != System.DBNull.Value)//解序列化
            {
                IFormatter formatterDF = new BinaryFormatter();
                formatterDF.Binder = new PrintSettingsBinder();
                Byte[] collecterDF = (Byte[]) dt.Rows[0]["PageSettings"];
                Stream streamDF = new MemoryStream(collecterDF);
                PageSettings defaultPageSettings = (PageSettings)formatterDF.Deserialize(streamDF);
                printDocument.DefaultPageSettings = defaultPageSettings;                
                IFormatter formatterF = new BinaryFormatter();
                formatterF.Binder = new PrintSettingsBinder();
                // PrintSettings is read as soon as PageSettings is present; a DBNull here makes
                // the byte array cast throw.
                Byte[] collecterF = (Byte[])dt.Rows[0]["PrintSettings"];
                Stream streamF = new MemoryStream(collecterF);
                printDocument.PrinterSettings = (PrinterSettings)formatterF.Deserialize(streamF);
                // Assigning saved PrinterSettings can leave a paper the printer does not list, so
                // the saved paper is looked up by name. Example: saved "A4" on a printer listing
                // Letter and A4 selects that printer's A4 entry. With no match the first listed
                // size is used, and when several sizes share the name the last one wins because
                // the loop never stops early.
                try
                {
                    bool hasPaper = false;
                    foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                    {
                        if (ps.PaperName == defaultPageSettings.PaperSize.PaperName)
                        {
                            printDocument.DefaultPageSettings.PaperSize = ps;
                            hasPaper = true;
                        }
                    }
                    if (!hasPaper)
                    {
                        printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.PaperSizes[0];                        
                    }
                }
                catch (Exception)
                {
                    // Any failure in the paper lookup, such as a printer listing no sizes so that
                    // index 0 fails, falls back to the settings of a fresh PrintDocument.
                    printDocument.DefaultPageSettings = new PrintDocument().DefaultPageSettings;
                    printDocument.PrinterSettings = new PrintDocument().PrinterSettings;
                }                
            }
            try
            {
                // The dialog edits printDocument's settings in place, so the user's choice applies
                // to this print and stays until settings are loaded again.
                pdMain.Document = printDocument;
                if (pdMain.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        printDocument.Print();
                        // The database is updated only after Print returns without throwing. An
                        // exception from printBackUpdateInfo lands in the catch below and is shown
                        // under the print error title.
                        printBackUpdateInfo(noteIdAsFrmcontent, categoryName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "打印出错 ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                    }                    
                }
            }
            catch (Exception)
            {
                MessageBox.Show("打印失败！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 再次用语音确认是否打印
        /// </summary>
        public bool Speeh()
        {
            // The settings file is read on every call, so changing ReadBeforePrinting takes effect
            // on the next print.
            if (!SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio").ReadBeforePrinting)
            {
                return true;
            }
            try
            {
                // SAPI.SpVoice is created through its COM ProgID and driven late-bound through
                // dynamic. If the ProgID is not registered, GetTypeFromProgID returns null and
                // CreateInstance throws, and the catch below then lets printing go ahead.
                Object voice = Activator.CreateInstance(Type.GetTypeFromProgID("SAPI.SpVoice"));
                // Only templates with a control named "大写金额" get the spoken check; without it the
                // method falls through and returns true. A form with no "Panel" child throws here
                // and is caught with the same result.
                if (this.Controls["Panel"].Controls["大写金额"] != null)
                {
                    // The control is cast to MyTextBox, so a "大写金额" control of another type throws
                    // and is treated like a failed voice: printing continues.
                    if (((MyTextBox)this.Controls["Panel"].Controls["大写金额"]).Text == "")
                    {
                        dynamic engine = voice;
                        engine.Speak("您没有输入金额");
                    }
                    else
                    {
                        dynamic engine = voice;
                        engine.Speak("您输入的金额是" + ((MyTextBox)Controls["Panel"].Controls["大写金额"]).Text);
                    }
                    // OK returns true and Cancel false, with OK as the default button.
                    if (DialogResult.OK == MessageBox.Show("如果核对的金额无误请点击确定以打印，如果有误则取消打印！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
            	return true;
            }
            return true;
        }

        /// <summary>
        /// 打印模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {            
            // Millimetre page units let every saved print location and printProperty offset be
            // used directly, while pixel positions of controls are turned into millimetres with
            // MillimetresPerInch / MConvertP.px for X and MConvertP.py for Y.
            Graphics g = e.Graphics;            
            g.PageUnit = GraphicsUnit.Millimeter;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            
            // One StringFormat serves every child on the page, so each branch sets Alignment
            // itself before drawing; a branch that left Far or Center would otherwise carry over
            // to the next child. MeasureTrailingSpaces makes trailing spaces count in measured
            // widths.
            StringFormat strFormat = new StringFormat(StringFormat.GenericTypographic);
            strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            // currentSymbol is the prefix drawn before amounts whose isSelectDefaultSymbol is set;
            // the settings file is read once per page.
            string currentSymbol = SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio").currentSymbol;
            bool addLogo = false;
            float sumHeight = 0;
            
            foreach (Control c in Controls)
            {
                #region Panel处理
                // Only direct children whose type is exactly MyPanel are printed, and only their
                // children are drawn; controls elsewhere on the form never reach the page.
                if (c.GetType() == typeof(MyPanel))
                {
                    List<Control> lastControl = new List<Control>();
                    int controlLastBottom = 0;

                    for (int i = 0; i < c.Controls.Count; i++)
                    {
                        Control last = null;
                        for (int j = 0; j < c.Controls.Count; j++)
                        {
                            last = c.Controls[i];
                            if (last.Height > c.Controls[j].Location.Y)
                            {
                                if (c.Controls[j].Location.Y > controlLastBottom)
                                {
                                    last = c.Controls[j];
                                    controlLastBottom = last.Location.Y;
                                }
                            }
                        }
                        // Entry i is child i, so every child is printed once.
                        lastControl.Add(c.Controls[i]);
                    }                   

                    // Children print in collection order, so a later child draws over an earlier
                    // one where they overlap. Each type check uses GetType equality, so a child
                    // matches at most one branch below.
                    foreach (Control child in lastControl)
                    {
                        #region 打印文本框控件
                        if (child.GetType() == typeof(MyTextBox))
                        {
                            strFormat.Alignment = StringAlignment.Near;
                            MyTextBox myTextBox = (MyTextBox)child;

                            // textDivide is the width of one of 11 equal cells, in pixels, rounded
                            // to two decimals. Example: a 220-pixel box gives cells of 20.00.
                            decimal textDivide = Math.Round((decimal)myTextBox.Width / 11, 2);//把位分割为11份 
                            // A money-linked box prints its value one character per cell,
                            // right-aligned into the 11 cells, rather than as one string.
                            if (myTextBox.relationMoneyControl)
                            {
                                // An empty value prints nothing for this box, and the loop moves
                                // on to the next child.
                                if (myTextBox.moneyControlValue.Length == 0 || myTextBox.moneyControlValue == "")
                                {
                                    continue;
                                }
                                // Only the height of this measurement is used, to centre the
                                // characters vertically in the box.
                                SizeF tbStringSize = g.MeasureString(myTextBox.moneyControlValue, myTextBox.tbFont, (int)myTextBox.tbWidth, strFormat);
                                for (int i = 0; i < myTextBox.moneyControlValue.Length; i++)
                                {
                                    // Characters are taken from the end: i = 0 is the last
                                    // character and goes into cell 10, i = 1 into cell 9, and so
                                    // on, which right-aligns the number. A value longer than 11
                                    // characters gives negative cell numbers and starts left of
                                    // the box.
                                    string character = myTextBox.moneyControlValue[myTextBox.moneyControlValue.Length - i - 1].ToString();
                                    // The page is in millimetres, so the width is turned into pixels like the cells.
                                    decimal nCharWidth = Convert.ToDecimal(g.MeasureString(character, myTextBox.Font).Width) * MConvertP.px / MillimetresPerInch;
                                    // Each character is centred in its cell. Example: box at X =
                                    // 100 with 20-pixel cells and an 8-pixel character: pointX =
                                    // 100 + 10 * 20 + (20 - 8) / 2 = 306 pixels, which is 77.724
                                    // mm when MConvertP.px is 100.
                                    decimal pointX = myTextBox.Location.X + (11 - i - 1) * textDivide + (textDivide - nCharWidth) / 2;//函式必要
                                    decimal pointY = myTextBox.Location.Y;
                                    decimal millimetreX = pointX * MillimetresPerInch / MConvertP.px;
                                    decimal millimetreY = pointY * MillimetresPerInch / MConvertP.py;
                                    // tbHeight is added to a millimetre Y, so it is used as
                                    // millimetres; a 6 mm box holding 4 mm tall text starts 1 mm
                                    // below the box top.
                                    decimal tbPonitY = millimetreY + (myTextBox.tbHeight - (decimal)tbStringSize.Height) / 2;
                                    g.DrawString(character, myTextBox.Font, Brushes.Black, (float)(millimetreX + printProperty.XOffset), (float)(tbPonitY + printProperty.YOffset), strFormat);
                                }
                            }
                            else
                            {
                                // tbLocation, tbWidth and tbHeight are used directly as
                                // millimetres; drawing into the rectangle wraps and clips the text
                                // to the box.
                                RectangleF textBoxRectangle = new RectangleF(myTextBox.tbLocation.X + (float)printProperty.XOffset, myTextBox.tbLocation.Y + (float)printProperty.YOffset, (float)myTextBox.tbWidth, (float)myTextBox.tbHeight);
                                // Left alignment keeps the Near set at the top of this branch.
                                if (myTextBox.TextAlign == HorizontalAlignment.Right)
                                {
                                    strFormat.Alignment = StringAlignment.Far;
                                }
                                else if (myTextBox.TextAlign == HorizontalAlignment.Center)
                                {
                                    strFormat.Alignment = StringAlignment.Center;
                                }
                                g.DrawString(myTextBox.Text, myTextBox.Font, new SolidBrush(myTextBox.ForeColor), textBoxRectangle, strFormat);
                                strFormat.LineAlignment = StringAlignment.Near;
                            }                            
                        }
                        #endregion

                        #region 打印rq日期框控件
                        else if (child.GetType() == typeof(MyMonthCalendar))
                        {
                            strFormat.Alignment = StringAlignment.Near;
                            MyMonthCalendar myDateTimePicker = (MyMonthCalendar)child;

                            // The date control is split into four child TextBoxes found by fixed
                            // names; a missing one yields null from the as cast and makes the
                            // measurement below throw.
                            TextBox myMonthCalendarYear = myDateTimePicker.Controls["tbYear"] as TextBox;
                            TextBox myMonthCalendarMonth = myDateTimePicker.Controls["tbMonth"] as TextBox;
                            TextBox myMonthCalendarDay = myDateTimePicker.Controls["tbDay"] as TextBox;
                            TextBox myMonthCalendarTime = myDateTimePicker.Controls["tbTime"] as TextBox;

                            // Widths come from the screen Graphics, so they are in pixels like the
                            // child positions, and each part is centred in its own box before
                            // conversion. Example: a 40-pixel year box holding 30-pixel text
                            // starts 5 pixels into the box.
                            decimal yearTextWidth = (decimal)gMeasureString.MeasureString(myMonthCalendarYear.Text, myMonthCalendarYear.Font, myMonthCalendarYear.Width, StringFormat.GenericDefault).Width;
                            decimal monthTextWidth = (decimal)gMeasureString.MeasureString(myMonthCalendarMonth.Text, myMonthCalendarMonth.Font, myMonthCalendarMonth.Width, StringFormat.GenericDefault).Width;
                            decimal dayTextWidth = (decimal)gMeasureString.MeasureString(myMonthCalendarDay.Text, myMonthCalendarDay.Font, myMonthCalendarDay.Width, StringFormat.GenericDefault).Width;
                            decimal timeTextWidth = (decimal)gMeasureString.MeasureString(myMonthCalendarTime.Text, myMonthCalendarTime.Font, myMonthCalendarTime.Width, StringFormat.GenericDefault).Width;
                            decimal yearPointX = myDateTimePicker.Location.X + myMonthCalendarYear.Location.X + (myMonthCalendarYear.Width - yearTextWidth) / 2;//函式必要
                            decimal monthPointX = myDateTimePicker.Location.X + myMonthCalendarMonth.Location.X + (myMonthCalendarMonth.Width - monthTextWidth) / 2;
                            decimal dayPointX = myDateTimePicker.Location.X + myMonthCalendarDay.Location.X + (myMonthCalendarDay.Width - dayTextWidth) / 2;
                            decimal timePointX = myDateTimePicker.Location.X + myMonthCalendarTime.Location.X + (myMonthCalendarTime.Width - timeTextWidth) / 2;
                            // Only X goes through the conversion; mmcLocation.Y is used as
                            // millimetres, and all parts share that Y.
                            decimal pointY = (decimal)myDateTimePicker.mmcLocation.Y;
                            decimal yearMillimetreX = yearPointX * MillimetresPerInch / MConvertP.px;
                            decimal monthMillimetreX = monthPointX * MillimetresPerInch / MConvertP.px;
                            decimal dayMillimetreX = dayPointX * MillimetresPerInch / MConvertP.px;
                            decimal timeMillimetreX = timePointX * MillimetresPerInch / MConvertP.px;                            
                            // Without a custom format the year, month and day boxes are printed,
                            // each with its own font and colour; with one, only the time box is
                            // printed.
                            if (!myDateTimePicker.selfFormat)
                            {
                                g.DrawString(myMonthCalendarYear.Text, myMonthCalendarYear.Font, new SolidBrush(myMonthCalendarYear.ForeColor), (float)(yearMillimetreX + printProperty.XOffset), (float)(pointY + printProperty.YOffset), strFormat);
                                g.DrawString(myMonthCalendarMonth.Text, myMonthCalendarMonth.Font, new SolidBrush(myMonthCalendarMonth.ForeColor), (float)(monthMillimetreX + printProperty.XOffset), (float)(pointY + printProperty.YOffset), strFormat);
                                g.DrawString(myMonthCalendarDay.Text, myMonthCalendarDay.Font, new SolidBrush(myMonthCalendarDay.ForeColor), (float)(dayMillimetreX + printProperty.XOffset), (float)(pointY + printProperty.YOffset), strFormat);
                            }
                            else
                            {
                                g.DrawString(myMonthCalendarTime.Text, myMonthCalendarTime.Font, new SolidBrush(myMonthCalendarTime.ForeColor), (float)(timeMillimetreX + printProperty.XOffset), (float)(pointY + printProperty.YOffset), strFormat);
                            }
                        }
                        #endregion

                        #region 打印复选框控件
                        else if (child.GetType() == typeof(MyCheckBox))
                        {
                            MyCheckBox myCheckBox = (MyCheckBox)child;
                            // A checked box is one whose BackgroundImage is set, and that image is
                            // what gets printed at mmcLocation; an unchecked box prints nothing.
                            // tsbCancel_Click stores and restores check state by the same rule.
                            if (myCheckBox.BackgroundImage != null)
                            {
                                strFormat.Alignment = StringAlignment.Near;
                                g.DrawImage(myCheckBox.BackgroundImage, new PointF(myCheckBox.mmcLocation.X + (float)printProperty.XOffset, myCheckBox.mmcLocation.Y + (float)printProperty.YOffset));
                            }
                        }
                        #endregion

                        #region 打印大写控件
                        else if (child.GetType() == typeof(MyMoney))
                        {
                            MyMoney myMoney = (MyMoney)child;
                            // Alignment follows the inner tbWriteMoney box for the formatted
                            // modes; the cell layout further down forces Near.
                            if (myMoney.tbWriteMoney.TextAlign == HorizontalAlignment.Left)
                            {
                                strFormat.Alignment = StringAlignment.Near;
                            }
                            else if (myMoney.tbWriteMoney.TextAlign == HorizontalAlignment.Center)
                            {
                                strFormat.Alignment = StringAlignment.Center;
                            }
                            else if (myMoney.tbWriteMoney.TextAlign == HorizontalAlignment.Right)
                            {
                                strFormat.Alignment = StringAlignment.Far;
                            }
                            // moneyLocation, moneyWidth and moneyHeight are used as millimetres,
                            // like the other saved print positions.
                            RectangleF moneyRectangle = new RectangleF(myMoney.moneyLocation.X + (float)printProperty.XOffset, myMoney.moneyLocation.Y + (float)printProperty.YOffset, (float)myMoney.moneyWidth, (float)myMoney.moneyHeight);

                            // An empty finallyText prints nothing for this control, even though
                            // the formatted modes below read tbWriteMoney.Text rather than
                            // finallyText.
                            if (myMoney.finallyText != "")
                            {
                                // These three FormatSplit values print one formatted string in the
                                // rectangle; any other value uses the cell layout further down.
                                if (myMoney.FormatSplit == "常规格式" || myMoney.FormatSplit == "常规格式(科学计数法)" || myMoney.FormatSplit == "常规格式(百分比)")
                                {
                                    if (myMoney.isMicrometerDisplay)
                                    {                               
                                        // Convert.ToDecimal throws on text that is not a number,
                                        // and that exception ends the page handler.
                                        decimal value = Convert.ToDecimal(myMoney.tbWriteMoney.Text);
                                        string finalValue = "";
                                        switch (myMoney.FormatSplit)
                                        {
                                            case "常规格式":
                                                // Example with moneyDigits 2 and 1234.5: N gives
                                                // "1,234.50", E gives "1.23E+003" and P gives
                                                // "123,450.00 %"; separators and percent spacing
                                                // follow the current culture.
                                                finalValue = string.Format("{0:N" + myMoney.moneyDigits + "}", value);
                                                break;
                                            case "常规格式(科学计数法)":
                                                finalValue = string.Format("{0:E" + myMoney.moneyDigits + "}", value);
                                                break;
                                            case "常规格式(百分比)":
                                                finalValue = string.Format("{0:P" + myMoney.moneyDigits + "}", value);
                                                break;
                                            default:
                                                break;
                                        }
                                        // isCapital is not consulted in the thousands-separator
                                        // branch; only the branch below can print the capital
                                        // form.
                                        if (myMoney.isSelectDefaultSymbol)
                                        {
                                            g.DrawString(currentSymbol + finalValue, myMoney.Font, new SolidBrush(myMoney.moneyColor), moneyRectangle, strFormat);
                                        }
                                        else
                                        {
                                            g.DrawString(finalValue, myMoney.Font, new SolidBrush(myMoney.moneyColor), moneyRectangle, strFormat);
                                        }
                                    }
                                    else
                                    {                                        
                                        decimal value = Convert.ToDecimal(myMoney.tbWriteMoney.Text);
                                        string finalValue = "";
                                        string dStr = "";
                                        // dStr holds moneyDigits zeros for the custom percent
                                        // pattern: 2 digits give "0.00%", so 1234.5 prints
                                        // "123450.00%" with no group separators, while F2 gives
                                        // "1234.50".
                                        for (int i = 0; i < myMoney.moneyDigits; i++)
                                        {
                                            dStr = dStr + "0";
                                        }
                                        switch (myMoney.FormatSplit)
                                        {
                                            case "常规格式":
                                                finalValue = string.Format("{0:F" + myMoney.moneyDigits + "}", value);
                                                break;
                                            case "常规格式(科学计数法)":
                                                finalValue = string.Format("{0:E" + myMoney.moneyDigits + "}", value);
                                                break;
                                            case "常规格式(百分比)":
                                                finalValue = string.Format("{0:0." + dStr + "%}", value);
                                                break;
                                            default:
                                                break;
                                        }
                                        if (myMoney.isSelectDefaultSymbol)
                                        {
                                            // With isCapital set, GetUpper(value) replaces the
                                            // formatted number, and the prefix symbol is still
                                            // added when isSelectDefaultSymbol is on.
                                            if (myMoney.isCapital)
                                            {
                                                g.DrawString(currentSymbol + new MoneyConvert().GetUpper(value), myMoney.Font, new SolidBrush(myMoney.moneyColor), moneyRectangle, strFormat);
                                            }
                                            else
                                            {
                                                g.DrawString(currentSymbol + finalValue, myMoney.Font, new SolidBrush(myMoney.moneyColor), moneyRectangle, strFormat);
                                            }
                                        }
                                        else
                                        {
                                            if (myMoney.isCapital)
                                            {
                                                g.DrawString(new MoneyConvert().GetUpper(value), myMoney.Font, new SolidBrush(myMoney.moneyColor), moneyRectangle, strFormat);
                                            }
                                            else
                                            {
                                                g.DrawString(finalValue, myMoney.Font, new SolidBrush(myMoney.moneyColor), moneyRectangle, strFormat);
                                            }
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    #region 以格子分割形式显示
                                    strFormat.Alignment = StringAlignment.Near;
                                    // Only the Height of this measurement is used, for vertical
                                    // centring in the cells.
                                    SizeF tbStringSize = g.MeasureString(myMoney.finallyText, myMoney.tbFont, (int)myMoney.moneyWidth);

                                    // moneyDivide is Width / splitCount rounded to two decimals.
                                    // Example: 150 pixels with splitCount 10 gives cells of 15.00.
                                    decimal moneyDivide = Math.Round(myMoney.Width / Convert.ToDecimal(myMoney.splitCount), 2);//把位分割为 N 份 

                                    // As with the money-linked text box, characters go right to
                                    // left: i = 0 puts the last character into cell splitCount -
                                    // 1. Example with splitCount 10, X = 50, 15-pixel cells and a
                                    // 7-pixel digit: pointX = 50 + 9 * 15 + (15 - 7) / 2 = 189
                                    // pixels.
                                    for (int i = 0; i < (myMoney.finallyText).Length; i++)
                                    {
                                        string finalChar = (myMoney.finallyText)[myMoney.finallyText.Length - i - 1].ToString();
                                        // Measured on the screen Graphics, so the width is already
                                        // in pixels and needs no conversion, unlike the text-box
                                        // case, which measures on the page Graphics and converts.
                                        decimal nCharWidth = Convert.ToDecimal(gMeasureString.MeasureString(finalChar, myMoney.Font).Width);
                                        decimal pointX = myMoney.Location.X + (myMoney.splitCount - i - 1) * moneyDivide + (moneyDivide - nCharWidth) / 2;//函式必要
                                        decimal pointY = myMoney.Location.Y;
                                        decimal millimetreX = pointX * MillimetresPerInch / MConvertP.px;
                                        decimal millimetreY = pointY * MillimetresPerInch / MConvertP.py;
                                        decimal tbPonitY = millimetreY + (myMoney.moneyHeight - (decimal)tbStringSize.Height) / 2;
                                        g.DrawString(finalChar, myMoney.Font, new SolidBrush(myMoney.moneyColor), (float)(millimetreX + printProperty.XOffset), (float)(tbPonitY + printProperty.YOffset), strFormat);
                                    }
                                    #endregion
                                }
                                // Alignment goes back to Near after any money control with text,
                                // so the next child starts from the default.
                                strFormat.Alignment = StringAlignment.Near;                                                               
                            }
                        }
                        #endregion

                        #region 打印PantureBox控件
                        #region 图片框与连线
                        else if (child.GetType() == typeof(MyPicture))
                        {
                            strFormat.Alignment = StringAlignment.Near;
                            MyPicture myPantureBox = (MyPicture)child;
                            if (myPantureBox.Image != null)
                            {
                                // The image is resized into a new Bitmap of the control's pixel
                                // Size and drawn at picLocation, used as millimetres; drawing at a
                                // point sizes the bitmap on the page by its own resolution. A null
                                // Image prints nothing.
                                g.DrawImage(new Bitmap(myPantureBox.Image, myPantureBox.Size), new PointF(myPantureBox.picLocation.X + (float)printProperty.XOffset, myPantureBox.picLocation.Y + (float)printProperty.YOffset));
                            }
                        }
                        else if (child.GetType() == typeof(DrawArea))
                        {
                            ((DrawArea)child).GraphicsList.Draw(g);
                        }
                        #endregion
                        #region 二维码
                        else if (child.GetType() == typeof(MyQRCode))
                        {
                            // QR codes, and barcodes below, follow the picture rule: resized to
                            // Size, drawn at picLocation plus the offsets, and skipped when Image
                            // is null.
                            MyQRCode myQRCode = (MyQRCode)child;
                            if (myQRCode.Image != null)
                            {
                                g.DrawImage(new Bitmap(myQRCode.Image, myQRCode.Size), new PointF(myQRCode.picLocation.X + (float)printProperty.XOffset, myQRCode.picLocation.Y + (float)printProperty.YOffset));
                            }
                        }
                        #endregion
                        #region 一维码
                        else if (child.GetType() == typeof(MyBarcodeControl))
                        {
                            MyBarcodeControl BarcodeControl = (MyBarcodeControl)child;
                            if (BarcodeControl.Image != null)
                            {
                                g.DrawImage(new Bitmap(BarcodeControl.Image, BarcodeControl.Size), new PointF(BarcodeControl.picLocation.X + (float)printProperty.XOffset, BarcodeControl.picLocation.Y + (float)printProperty.YOffset));
                            }
                        }
                        #endregion
                        #endregion

                        #region 打印标签控件
                        else if (child.GetType() == typeof(MyLabel))
                        {
                            // Labels print at lpLocation with their own font and colour; no width
                            // is given, so the text is not wrapped.
                            MyLabel myLabel = (MyLabel)child;
                            strFormat.Alignment = StringAlignment.Near;
                            g.DrawString(myLabel.Text, myLabel.Font, new SolidBrush(myLabel.ForeColor), myLabel.lpLocation.X + (float)printProperty.XOffset, myLabel.lpLocation.Y + (float)printProperty.YOffset, strFormat);
                        }
                        #endregion
                    }
                }
                #endregion
            }
            //是否增加logo
            if (addLogo)
            {
                g.DrawImage(Properties.Resources.slogo.ToBitmap(), new PointF((float)((e.MarginBounds.Width / 4) * MillimetresPerInch / MConvertP.px), sumHeight));
            }
        }

        #endregion

        #region 打印后将打印的票据信息更新到预开票或打印之后的信息库中，需要权限验证
        /// <summary>
        /// Records the shown note after a print or a pre-bill. A non-zero noteid updates that row
        /// with IsPrint -1; noteid 0 inserts a new row. Values come from panel controls looked up
        /// by fixed names per category, and a name that is absent or holds another control type is
        /// left out of an update or filled with a default in an insert.
        /// </summary>
        public void printBackUpdateInfo(int noteid, string noteCategory)
        {
            string strCount = "select count(*) from NoteManageList";
            // Every category other than the four built-in ones becomes "自定义", whose rows live in a
            // table named after the form's Text instead of NoteManageList.
            if (noteCategory != "支票" && noteCategory != "电汇凭证" && noteCategory != "贷记凭证" && noteCategory != "进账单")
            {
                noteCategory = "自定义";
            }
            DataTable dtCount = sqlHelper.executeNonQuery(strCount);
            // A count above 100 only produces the message; execution continues into the update or
            // insert below.
            if (Convert.ToInt32(dtCount.Rows[0][0]) > 100)
            {
                MessageBox.Show("试用版最多登记100张票据，请购买正式版！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // noteid 0 goes to the insert branch further down; every other value updates the row
            // with that ID.
            if (noteid != 0)//更细数据库，已经存在的票据不允许修改票据号码
            {
                // Every update starts with IsPrint followed by a comma, so the Remove at the end
                // always strips a comma. Example: with only "收款人" present the text becomes update
                // NoteManageList set [IsPrint]=-1,[Payee]='x' before the where clause is added.
                string updateSql = "update NoteManageList set [IsPrint]=-1,";
                SqlHelper sqlHelper1 = null;
                switch (noteCategory)
                {
                    case "支票":
                        #region 支票
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            // Money comes from originalData rather than the visible text, so the
                            // stored number is the value behind the capitalised display. It goes
                            // in unquoted; text that is not a number throws FormatException, which
                            // reaches tsbPrint_Click's error message.
                            updateSql = updateSql + "[Money]=" + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                        }
                        if (Controls["Panel"].Controls["出票日期"] is MyMonthCalendar)
                        {
                            // SelectionEnd is written with the current culture's date format
                            // inside quotes, so the database must accept that format.
                            updateSql = updateSql + "[RemitDate]='" + ((MyMonthCalendar)Controls["Panel"].Controls["出票日期"]).monthCanlendar.SelectionEnd + "',";
                        }
                        if (Controls["Panel"].Controls["收款人"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payee]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["用途"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Purpose]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["用途"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["附加信息"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Remark]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["附加信息"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["付款行名称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款行名称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["出票人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["密码"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayPW]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["密码"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["行号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[HangHao]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["行号"]).Text) + "',";
                        }
                        // Drops the trailing comma left by the last appended column before the
                        // where clause.
                        updateSql = updateSql.Remove(updateSql.Length - 1);
                        updateSql = updateSql + " where [ID]=" + noteid;
                        #endregion
                        break;
                    case "电汇凭证":
                        #region 电汇
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Money]=" + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                        }
                        if (Controls["Panel"].Controls["委托日期"] is MyMonthCalendar)
                        {
                            updateSql = updateSql + "[RemitDate]='" + ((MyMonthCalendar)Controls["Panel"].Controls["委托日期"]).monthCanlendar.SelectionEnd + "',";
                        }
                        if (Controls["Panel"].Controls["汇款人全称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payer]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇款人全称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇款人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇款人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇出行名称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇出行名称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇出省"] is MyTextBox)
                        {
                            updateSql = updateSql + "[ExportSheng]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇出省"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇出市"] is MyTextBox)
                        {
                            updateSql = updateSql + "[ExportShi]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇出市"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人全称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payee]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人全称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayeeAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇入行名称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayeeBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇入行名称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇入省"] is MyTextBox)
                        {
                            updateSql = updateSql + "[ImportSheng]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇入省"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["汇入市"] is MyTextBox)
                        {
                            updateSql = updateSql + "[ImportShi]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇入市"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["支付密码"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayPW]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["支付密码"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["用途"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Purpose]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["用途"]).Text) + "',";
                        }
                        // Check boxes become -1 when their check image is set and 0 otherwise;
                        // when the names are absent, those columns keep their values.
                        if (Controls["Panel"].Controls["检查框0"] is MyCheckBox)
                        {
                            if (((MyCheckBox)Controls["Panel"].Controls["检查框0"]).BackgroundImage != null)
                            {
                                updateSql += "[Ordinary]=-1,";
                            }
                            else
                            {
                                updateSql += "[Ordinary]=0,";
                            }
                        }
                        if (Controls["Panel"].Controls["检查框1"] is MyCheckBox)
                        {
                            if (((MyCheckBox)Controls["Panel"].Controls["检查框1"]).BackgroundImage != null)
                            {
                                updateSql += "[Urgent]=-1,";
                            }
                            else
                            {
                                updateSql += "[Urgent]=0,";
                            }
                        }
                        updateSql = updateSql.Remove(updateSql.Length - 1);
                        updateSql = updateSql + " where [ID]=" + noteid;
                        #endregion
                        break;
                    case "贷记凭证":
                        #region 贷记
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Money]=" + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                        }
                        if (Controls["Panel"].Controls["日期1"] is MyMonthCalendar)
                        {
                            updateSql = updateSql + "[RemitDate]='" + ((MyMonthCalendar)Controls["Panel"].Controls["日期1"]).monthCanlendar.SelectionEnd + "',";
                        }
                        if (Controls["Panel"].Controls["付款人全称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payer]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款人全称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["付款人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["付款人开户行"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款人开户行"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人全称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payee]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人全称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayeeAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人开户行"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayeeBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人开户行"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["备注"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Remark]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["备注"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["密码"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayPW]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["密码"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["用途"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Purpose]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["用途"]).Text) + "',";
                        }
                        updateSql = updateSql.Remove(updateSql.Length - 1);
                        updateSql = updateSql + " where [ID]=" + noteid;
                        #endregion
                        break;
                    case "进账单":
                        #region 进账单
                        if (Controls["Panel"].Controls["日期"] is MyMonthCalendar)
                        {
                            updateSql = updateSql + "[RemitDate]='" + ((MyMonthCalendar)Controls["Panel"].Controls["日期"]).monthCanlendar.SelectionEnd + "',";
                        }
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Money]=" + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                        }
                        if (Controls["Panel"].Controls["出票人全称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payer]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人全称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["出票人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["出票人开户银行"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayerBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人开户银行"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人全称"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Payee]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人全称"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人账号"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayeeAcct]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人账号"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["收款人开户银行"] is MyTextBox)
                        {
                            updateSql = updateSql + "[PayeeBank]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人开户银行"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["票据种类"] is MyTextBox)
                        {
                            updateSql = updateSql + "[NCategory]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["票据种类"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["票据张数"] is MyTextBox)
                        {
                            updateSql = updateSql + "[NCount]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["票据张数"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["票据号码"] is MyTextBox)
                        {
                            updateSql = updateSql + "NNumber='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["票据号码"]).Text) + "',";
                        }
                        if (Controls["Panel"].Controls["备注"] is MyTextBox)
                        {
                            updateSql = updateSql + "[Remark]='" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["备注"]).Text) + "',";
                        }
                        updateSql = updateSql.Remove(updateSql.Length - 1);
                        updateSql = updateSql + " where [ID]=" + noteid;
                        #endregion
                        break;
                    case "自定义":
                        #region 自定义
                        // Custom notes update the table named by the form's Text, and each column
                        // is named after the control it comes from, so the table's columns must
                        // match the control names.
                        sqlHelper1 = new SqlHelper();
                        updateSql = "";
                        updateSql = updateSql + "update [" + Text + "] set [IsPrint]=-1,";
                        // Walks the form's direct children to reach the MyPanel; the statement is
                        // completed inside that branch.
                        IEnumerator myEnumerator = base.Controls.GetEnumerator();
                        while (myEnumerator.MoveNext())
                        {
                            Control c = (Control)myEnumerator.Current;
                            if (c.GetType() == typeof(MyPanel))
                            {
                                for (int i = 0; i < c.Controls.Count; i++)
                                {
                                    if (c.Controls[i].GetType() == typeof(MyTextBox))
                                    {
                                        // Looking the control up again by its own name returns the
                                        // first child with that name, which is the same control
                                        // unless names repeat.
                                        MyTextBox mtbTemp = (MyTextBox)c.Controls[c.Controls[i].Name];
                                        decimal temp;
                                        // For a "大写金额" box holding a plain number, the box's Click
                                        // and LostFocus handlers run first, the Text they leave is
                                        // stored, and GotFocus runs afterwards. Other boxes store
                                        // their trimmed Text as it is.
                                        if (mtbTemp.Name == "大写金额" && decimal.TryParse(mtbTemp.Text, out temp))
                                        {
                                            mtbTemp.MyTextBox_Click(mtbTemp, null);
                                            mtbTemp.MyTextBox_LostFocus(mtbTemp, null);
                                            updateSql = updateSql + "[" + mtbTemp.Name + "]" + "='" + EscapeSql(mtbTemp.Text.Trim()) + "',";
                                            mtbTemp.MyTextBox_GotFocus(mtbTemp, null);
                                        }
                                        else
                                        {
                                            updateSql = updateSql + "[" + mtbTemp.Name + "]" + "='" + EscapeSql(mtbTemp.Text.Trim()) + "',";
                                        }
                                    }
                                    else if (c.Controls[i].GetType() == typeof(MyMonthCalendar))
                                    {
                                        MyMonthCalendar mtbTemp = (MyMonthCalendar)c.Controls[c.Controls[i].Name];
                                        updateSql = updateSql + "[" + mtbTemp.Name + "]" + "='" + mtbTemp.monthCanlendar.SelectionEnd + "',";
                                    }
                                    else if (c.Controls[i].GetType() == typeof(MyMoney))
                                    {
                                        MyMoney mtbTemp = (MyMoney)c.Controls[c.Controls[i].Name];
                                        updateSql = updateSql + "[" + mtbTemp.Name + "]" + "='" + EscapeSql(mtbTemp.tbWriteMoney.Text.Trim()) + "',";
                                    }
                                    else if (c.Controls[i].GetType() == typeof(MyCheckBox))
                                    {
                                        MyCheckBox mtbTemp = (MyCheckBox)c.Controls[c.Controls[i].Name];
                                        // Check boxes are written as unquoted true or false
                                        // literals, unlike the -1 and 0 used for built-in notes.
                                        updateSql = updateSql + "[" + mtbTemp.Name + "]" + "=";
                                        if (mtbTemp.BackgroundImage != null)
                                        {
                                            updateSql = updateSql + "true" + ",";
                                        }
                                        else
                                        {
                                            updateSql = updateSql + "false" + ",";
                                        }
                                    }
                                }
                                updateSql = updateSql.Remove(updateSql.Length - 1);
                                updateSql = updateSql + " where [ID]=" + noteid;
                            }
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
                // Custom updates rethrow with the caught message, so the caller's catch handles
                // them; built-in updates show their own message and return normally.
                if (noteCategory == "自定义")
                {
                    try
                    {
                        sqlHelper1.executeNonQuery(updateSql, "update");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        sqlHelper.executeNonQuery(updateSql, "update");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("打印时更新票据信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (noteid == 0)
            {
                // The cap is drawn again on every call from 100 to 109, so the cut-off point
                // varies between calls.
                Random ra = new Random();
                if (Login.StaticNoteCount > ra.Next(100, 110))
                {
                    MessageBox.Show("试用版最多使用100张票据，不能再进行预开票了，请购买正式版软件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string insertSql = "insert into NoteManageList";
                // dt holds the NoteManageList row count; each built-in insert stores the money
                // value only while that count is at most 100 and writes '' in its place otherwise.
                DataTable dt = sqlHelper.executeNonQuery(strCount);
                switch (noteCategory)
                {
                    case "支票":
                        #region 支票
                        // The column list and value list are built in parallel: each block below
                        // appends exactly one value in the order of the listed columns, so a new
                        // column needs its value block at the matching place. NoteNumber is "YKP"
                        // plus a 14-digit timestamp to the second, so two inserts within one
                        // second share it.
                        if (isPreBill)//如果是通过预开票方式操作的话 
                        {
                            insertSql = insertSql + "([IsPrint],[StateID],[NoteNumber],[NoteModel],[Money],[RemitDate],[Payee],[Purpose],[Remark],[PayerBank],[PayerAcct],[PayPW],[HangHao],[purseID],[CreateDate]) Values(0,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        else//如果通过正常操作方式记录的的话
                        {
                            insertSql = insertSql + "([IsPrint],[StateID],[NoteNumber],[NoteModel],[Money],[RemitDate],[Payee],[Purpose],[Remark],[PayerBank],[PayerAcct],[PayPW],[HangHao],[purseID],[CreateDate]) Values(-1,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            if (Convert.ToInt32(dt.Rows[0][0]) <= 100)
                            {
                                insertSql = insertSql + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                            }
                            else
                            {
                                insertSql += "'',";
                            }
                        }
                        else
                        {
                            // A money control that is absent writes '', an absent date writes
                            // null, and other absent fields write ''.
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["出票日期"] is MyMonthCalendar)
                        {
                            insertSql = insertSql + "'" + ((MyMonthCalendar)Controls["Panel"].Controls["出票日期"]).monthCanlendar.SelectionEnd + "',";
                        }
                        else
                        {
                            insertSql += "null,";
                        }
                        if (Controls["Panel"].Controls["收款人"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["用途"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["用途"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["附加信息"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["附加信息"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["付款行名称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款行名称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["出票人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["密码"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["密码"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["行号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["行号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        // The row ends with the purse ID as an unquoted number and the current
                        // time as a quoted culture-formatted string, which closes the Values list.
                        insertSql += purseIdAsFrmcontent + ",'" + DateTime.Now + "')";
                        #endregion
                        break;
                    case "电汇凭证":
                        #region 电汇凭证
                        if (isPreBill)//如果是通过预开票方式操作的话 
                        {
                            insertSql = insertSql + "([IsPrint],[StateID],[NoteNumber],[NoteModel],[Money],[RemitDate],[Payer],[PayerAcct],[PayerBank],[ExportSheng],[ExportShi],[Payee],[PayeeAcct],[PayeeBank],[ImportSheng],[ImportShi],[PayPW],[Purpose],[Ordinary],[Urgent],[purseID],[CreateDate]) Values(0,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        else//如果通过正常操作方式记录的的话
                        {
                            insertSql = insertSql + "([IsPrint],[StateID],[NoteNumber],[NoteModel],[Money],[RemitDate],[Payer],[PayerAcct],[PayerBank],[ExportSheng],[ExportShi],[Payee],[PayeeAcct],[PayeeBank],[ImportSheng],[ImportShi],[PayPW],[Purpose],[Ordinary],[Urgent],[purseID],[CreateDate]) Values(-1,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            if (Convert.ToInt32(dt.Rows[0][0]) <= 100)
                            {
                                insertSql = insertSql + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                            }
                            else
                            {
                                insertSql += "'',";
                            }
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["委托日期"] is MyMonthCalendar)
                        {
                            insertSql = insertSql + "'" + ((MyMonthCalendar)Controls["Panel"].Controls["委托日期"]).monthCanlendar.SelectionEnd + "',";
                        }
                        else
                        {
                            insertSql += "null,";
                        }
                        if (Controls["Panel"].Controls["汇款人全称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇款人全称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇款人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇款人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇出行名称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇出行名称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇出省"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇出省"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇出市"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇出市"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人全称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人全称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇入行名称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇入行名称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇入省"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇入省"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["汇入市"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["汇入市"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["支付密码"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["支付密码"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["用途"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["用途"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        // Ordinary and Urgent default to 0 when the check box is absent.
                        if (Controls["Panel"].Controls["检查框0"] is MyCheckBox)
                        {
                            if (((MyCheckBox)Controls["Panel"].Controls["检查框0"]).BackgroundImage != null)
                            {
                                insertSql += "-1,";
                            }
                            else
                            {
                                insertSql += "0,";
                            }
                        }
                        else
                        {
                            insertSql += "0,";
                        }
                        if (Controls["Panel"].Controls["检查框1"] is MyCheckBox)
                        {
                            if (((MyCheckBox)Controls["Panel"].Controls["检查框1"]).BackgroundImage != null)
                            {
                                insertSql += "-1,";
                            }
                            else
                            {
                                insertSql += "0,";
                            }
                        }
                        else
                        {
                            insertSql += "0,";
                        }
                        insertSql += purseIdAsFrmcontent + ",'" + DateTime.Now + "')";
                        #endregion
                        break;
                    case "贷记凭证":
                        #region 贷记凭证
                        if (isPreBill)//如果是通过预开票方式操作的话 
                        {
                            insertSql = insertSql + "([IsPrint],[StateID],[NoteNumber],[NoteModel],[Money],[RemitDate],[Payer],[PayerAcct],[PayerBank],[Payee],[PayeeAcct],[PayeeBank],[Remark],[PayPW],[Purpose],[purseID],[CreateDate]) Values(0,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        else//如果通过正常操作方式记录的的话
                        {
                            insertSql = insertSql + "([IsPrint],[StateID],[NoteNumber],[NoteModel],[Money],[RemitDate],[Payer],[PayerAcct],[PayerBank],[Payee],[PayeeAcct],[PayeeBank],[Remark],[PayPW],[Purpose],[purseID],[CreateDate]) Values(-1,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            if (Convert.ToInt32(dt.Rows[0][0]) <= 100)
                            {
                                insertSql = insertSql + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                            }
                            else
                            {
                                insertSql += "'',";
                            }
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["日期1"] is MyMonthCalendar)
                        {
                            insertSql = insertSql + "'" + ((MyMonthCalendar)Controls["Panel"].Controls["日期1"]).monthCanlendar.SelectionEnd + "',";
                        }
                        else
                        {
                            insertSql += "null,";
                        }
                        if (Controls["Panel"].Controls["付款人全称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款人全称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["付款人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["付款人开户行"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["付款人开户行"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人全称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人全称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人开户行"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人开户行"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["备注"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["备注"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["密码"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["密码"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["用途"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["用途"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        insertSql += purseIdAsFrmcontent + ",'" + DateTime.Now + "')";
                        #endregion
                        break;
                    case "进账单":
                        #region 进账单
                        int isImportOrExport;
                        // The question is asked for every 进账单 insert, pre-bill or not; Yes stores
                        // -1 and No stores 0 in isImportOrExport, the first column.
                        if (MessageBox.Show("预开票下默认进账单的状态类型为收入，如果是请点击是，如果为支出则选择否", "状态类型", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            isImportOrExport = -1;
                        }
                        else
                        {
                            isImportOrExport = 0;
                        }
                        if (isPreBill)//如果是通过预开票方式操作的话 
                        {
                            // RemitDate comes before Money in this column list, so the date block
                            // below precedes the money block, unlike the other categories.
                            insertSql = insertSql + "([isImportOrExport],[IsPrint],[StateID],[NoteNumber],[NoteModel],[RemitDate],[Money],[Payer],[PayerAcct],[PayerBank],[Payee],[PayeeAcct],[PayeeBank],[NCategory],[NCount],[NNumber],[Remark],[purseID],[CreateDate]) Values(" + isImportOrExport + ",0,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        else//如果通过正常操作方式记录的的话
                        {
                            insertSql = insertSql + "([isImportOrExport],[IsPrint],[StateID],[NoteNumber],[NoteModel],[RemitDate],[Money],[Payer],[PayerAcct],[PayerBank],[Payee],[PayeeAcct],[PayeeBank],[NCategory],[NCount],[NNumber],[Remark],[purseID],[CreateDate]) Values(" + isImportOrExport + ",-1,1,'YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "','" + EscapeSql(Text) + "',";
                        }
                        if (Controls["Panel"].Controls["日期"] is MyMonthCalendar)
                        {
                            insertSql = insertSql + "'" + ((MyMonthCalendar)Controls["Panel"].Controls["日期"]).monthCanlendar.SelectionEnd + "',";
                        }
                        else
                        {
                            insertSql += "null,";
                        }
                        if (Controls["Panel"].Controls["大写金额"] is MyTextBox)
                        {
                            if (Convert.ToInt32(dt.Rows[0][0]) <= 100)
                            {
                                insertSql = insertSql + Convert.ToDecimal(((MyTextBox)Controls["Panel"].Controls["大写金额"]).originalData) + ",";
                            }
                            else
                            {
                                insertSql += "'',";
                            }
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["出票人全称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人全称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["出票人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["出票人开户银行"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["出票人开户银行"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人全称"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人全称"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人账号"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人账号"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["收款人开户银行"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["收款人开户银行"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["票据种类"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["票据种类"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["票据张数"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["票据张数"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["票据号码"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["票据号码"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        if (Controls["Panel"].Controls["备注"] is MyTextBox)
                        {
                            insertSql = insertSql + "'" + EscapeSql(((MyTextBox)Controls["Panel"].Controls["备注"]).Text) + "',";
                        }
                        else
                        {
                            insertSql += "'',";
                        }
                        insertSql += purseIdAsFrmcontent + ",'" + DateTime.Now + "')";
                        #endregion
                        break;
                    case "自定义":
                        #region 自定义
                        // Custom notes count rows in their own table, against a cap drawn from 20
                        // to 24 on each call.
                        string strCountTemp = "select count(*) from [" + Text + "]";
                        DataTable dtTemp = sqlHelper.executeNonQuery(strCountTemp);
                        Random tempRa = new Random();
                        if (Convert.ToInt32(dtTemp.Rows[0][0]) > tempRa.Next(20, 25))
                        {
                            MessageBox.Show("试用版自定义票据最多使用25张！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        SqlHelper sqlHelperInsert = new SqlHelper();
                        insertSql = "";
                        insertSql = insertSql + "insert into [" + Text + "](";
                        string strContent = "";
                        string strColumn = "";
                        // strBaseColumn closes the column list and opens Values, so the finished
                        // text reads insert into [T](custom
                        // columns,[IsPrint],[purseId],[NoteNumber])Values(custom values, IsPrint,
                        // purse, number).
                        string strBaseColumn = "[IsPrint],[purseId],[NoteNumber])Values(";
                        foreach (Control c in Controls)
                        {
                            if (c.GetType() == typeof(MyPanel))
                            {
                                for (int i = 0; i < c.Controls.Count; i++)
                                {
                                    if (c.Controls[i].GetType() == typeof(MyTextBox))
                                    {
                                        MyTextBox mtbTemp = (MyTextBox)c.Controls[c.Controls[i].Name];
                                        decimal temp;
                                        if (mtbTemp.Name == "大写金额" && decimal.TryParse(mtbTemp.Text, out temp))
                                        {
                                            mtbTemp.MyTextBox_Click(mtbTemp, null);
                                            mtbTemp.MyTextBox_LostFocus(mtbTemp, null);                                                    
                                            strColumn = strColumn + "[" + mtbTemp.Name + "],";
                                            strContent = strContent + "'" + EscapeSql(mtbTemp.Text.Trim()) + "',";
                                            mtbTemp.MyTextBox_GotFocus(mtbTemp, null);
                                        }
                                        else
                                        {
                                            strColumn = strColumn + "[" + mtbTemp.Name + "],";
                                            strContent = strContent + "'" + EscapeSql(mtbTemp.Text.Trim()) + "',";
                                        }
                                    }
                                    else if (c.Controls[i].GetType() == typeof(MyMonthCalendar))
                                    {
                                        MyMonthCalendar mtbTemp = (MyMonthCalendar)c.Controls[c.Controls[i].Name];
                                        strColumn = strColumn + "[" + mtbTemp.Name + "],";
                                        strContent = strContent + "'" + mtbTemp.monthCanlendar.SelectionEnd + "',";
                                    }
                                    else if (c.Controls[i].GetType() == typeof(MyMoney))
                                    {
                                        MyMoney mtbTemp = (MyMoney)c.Controls[c.Controls[i].Name];
                                        strColumn = strColumn + "[" + mtbTemp.Name + "],";
                                        strContent = strContent + "'" + EscapeSql(mtbTemp.tbWriteMoney.Text.Trim()) + "',";
                                    }
                                    else if (c.Controls[i].GetType() == typeof(MyCheckBox))
                                    {
                                        MyCheckBox mtbTemp = (MyCheckBox)c.Controls[c.Controls[i].Name];
                                        strColumn = strColumn + "[" + mtbTemp.Name + "],";
                                        if (mtbTemp.BackgroundImage != null)//车加选中的图片
                                        {
                                            strContent = strContent + "true" + ",";
                                        }
                                        else
                                        {
                                            strContent = strContent + "false" + ",";
                                        }
                                    }
                                }
                            }
                        }
                        // A panel with no storable controls gives no columns, and the method
                        // returns without inserting and without clearing isPreBill.
                        if (strColumn == "")
                        {
                            return;
                        }
                        if (isPreBill)//如果是通过预开票方式操作的话 
                        {
                            // Example: one text box "A" holding x, purse 3, not a pre-bill: insert
                            // into
                            // [T]([A],[IsPrint],[purseId],[NoteNumber])Values('x',-1,'3','YKP…').
                            // Here the purse ID is quoted, unlike the built-in inserts.
                            insertSql = insertSql + strColumn + strBaseColumn + strContent + "0,'" + purseIdAsFrmcontent + "','YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "')";
                        }
                        else//如果通过正常操作方式记录的的话
                        {
                            insertSql = insertSql + strColumn + strBaseColumn + strContent + "-1,'" + purseIdAsFrmcontent + "','YKP" + DateTime.Now.ToString("yyyyMMddHHmmss") + "')";
                        }
                        try
                        {
                            // At 25 rows or fewer the insert runs, isPreBill is cleared and the
                            // method returns; above 25 it breaks out of the switch into the shared
                            // code below.
                            if (Convert.ToInt32(dtTemp.Rows[0][0]) <= 25)
                            {
                                sqlHelperInsert.executeNonQuery(insertSql, "insert");
                                isPreBill = false;
                                return;
                            }
                            else
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                        #endregion
                    default:
                        break;
                }
                // isPreBill is cleared before the insert, so a failure below still leaves the next
                // call as a normal print.
                isPreBill = false;
                try
                {
                    string strCountTempTemp = "select count(*) from NoteManageList";
                    DataTable dtTempTemp = sqlHelper.executeNonQuery(strCountTempTemp);
                    // The built-in insert runs only while NoteManageList holds at most 120 rows;
                    // above that nothing is written and no message appears.
                    if (Convert.ToInt32(dtTempTemp.Rows[0][0]) <= 120)
                    {
                        sqlHelper.executeNonQuery(insertSql, "insert");
                    }
                }
                catch (Exception)
                {
                    // Any failure is rethrown as a plain Exception that carries none of the caught
                    // message.
                    throw new Exception();
                }                    
            }
        }
        #endregion

        #region 打印预览
        public void tsbPreview_Click(object sender, EventArgs e)
        {     
            // Stops with a message when no printer is installed, just as printing does.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("您没有安装打印设备，所以无法预览！请先安装打印设备！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            // The dialog's second control is taken as its toolbar and the item named
            // "printToolStripButton" is hidden; a print started from the preview would skip Speeh
            // and printBackUpdateInfo, which run only in tsbPrint_Click. If that control is not a
            // ToolStrip, the button stays.
            ToolStrip ppdToolStrip = ppd.Controls[1] as ToolStrip;

            if (ppdToolStrip != null)
            {
                ppdToolStrip.Items["printToolStripButton"].Visible = false;
            }

            string strSql = "select * from NoteUser where Id=" + BrivavioProject.userIdForMain;
            DataTable dt = sqlHelper.executeNonQuery(strSql);
            if (dt.Rows[0]["PageSettings"] != System.DBNull.Value)//解序列化
            {
                IFormatter formatterDF = new BinaryFormatter();
                formatterDF.Binder = new PrintSettingsBinder();
                Byte[] collecterDF = (Byte[])dt.Rows[0]["PageSettings"];
                Stream streamDF = new MemoryStream(collecterDF);
                PageSettings defaultPageSettings = (PageSettings)formatterDF.Deserialize(streamDF);
                printDocument.DefaultPageSettings = defaultPageSettings;
                IFormatter formatterF = new BinaryFormatter();
                formatterF.Binder = new PrintSettingsBinder();
                Byte[] collecterF = (Byte[])dt.Rows[0]["PrintSettings"];
                Stream streamF = new MemoryStream(collecterF);
                printDocument.PrinterSettings = (PrinterSettings)formatterF.Deserialize(streamF);

                try
                {
                    bool hasPaper = false;
                    foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                    {
                        if (ps.PaperName == defaultPageSettings.PaperSize.PaperName)
                        {
                            printDocument.DefaultPageSettings.PaperSize = ps;
                            hasPaper = true;                            
                        }
                    }
                    if (!hasPaper)
                    {
                        printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.PaperSizes[0];
                    }
                }
                catch (Exception)
                {
                    printDocument.DefaultPageSettings = new PrintDocument().DefaultPageSettings;
                    printDocument.PrinterSettings = new PrintDocument().PrinterSettings;
                }                
            }
            try
            {
                // The preview paper takes the first MyPanel's pixel size. PaperSize is in
                // hundredths of an inch, so an 800 by 400 panel previews on an 8 by 4 inch page,
                // and this paper size stays on printDocument afterwards.
                foreach (Control c in Controls)
                {
                    if (c.GetType() == typeof(MyPanel))
                    {
                        printDocument.DefaultPageSettings.PaperSize = new PaperSize("self", c.Width, c.Height);
                        break;
                    }
                }
                
                ppd.Document = printDocument;
                // Landscape is forced off so the panel-sized page keeps its width and height as
                // given.
                if (ppd.Document.DefaultPageSettings.Landscape)
                {
                    ppd.Document.DefaultPageSettings.Landscape = false;
                }
                // The preview renders its pages through printDocument_PrintPage, the handler wired
                // in the constructor.
                ppd.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("预览失败！原因是" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }            
        }
        #endregion

        #region 票据模板界面的缩放控制
        /// <summary>
        /// zoomSize scales the saved template size: 1 shows it at saved size and 0.5 at half. The
        /// six zoom menu items call it, each followed by zoomCheck with the matching text.
        /// </summary>
        public void ZoomControl(double zoomSize)
        {
            // The saved template supplies the base size. panelOldWidth and panelOldHeight are the
            // divisors in BrivavioProject_Resize, and every layout is computed from the saved
            // values, never from the current one.
            trdZoom = BrivavioRecordData.ReadData(this.Text);
            panelOldWidth = trdZoom.modalSize.Width;
            panelOldHeight = trdZoom.modalSize.Height;

            ((System.Windows.Forms.Panel)this.Controls["Panel"]).Hide();
            // The panel stays hidden while Tags, size and background change, and is shown again at
            // the end.
            foreach (Control c in ((System.Windows.Forms.Panel)this.Controls["Panel"]).Controls)
            {
                // Controls are matched to saved entries by Name, and the first matching index is
                // used.
                for (int i = 0; i < trdZoom.controlNames.Count; i++)
                {
                    if (c.Name == trdZoom.controlNames[i])
                    {
                        double ratio = (double)trdZoom.controlSizes[i].Width / trdZoom.controlSizes[i].Height;
                        // Tag holds "X Y Width ratio " with a trailing space, which
                        // BrivavioProject_Resize needs to find the fourth number. ratio is width
                        // over height, so a 100 by 20 control stores 5. The number is written and
                        // read back in the same culture. Controls missing from the saved template
                        // keep whatever Tag they already had.
                        c.Tag = trdZoom.controlPoints[i].X + " " + trdZoom.controlPoints[i].Y + " " + trdZoom.controlSizes[i].Width + " " + ratio + " ";
                        break;
                    }
                }
            }
            
            ((System.Windows.Forms.Panel)this.Controls["Panel"]).Resize += new EventHandler(this.BrivavioProject_Resize);
            // The Resize handler is attached before the size changes, so it runs on the Width
            // change and again on the Height change. Example: a saved 1000 by 400 template at 0.8
            // becomes 800 by 320. A size equal to the current one raises no Resize, so
            // re-selecting the current zoom leaves the children where they are.
            this.Controls["Panel"].Width = (int)(trdZoom.modalSize.Width * zoomSize);
            this.Controls["Panel"].Height = (int)(trdZoom.modalSize.Height * zoomSize);
            // The saved background image is stretched into a new bitmap of the zoomed size.
            Bitmap imgN = new Bitmap(trdZoom.img, new Size((int)(trdZoom.modalSize.Width * zoomSize), (int)(trdZoom.modalSize.Height * zoomSize)));
            
            this.Controls["Panel"].BackgroundImage = imgN;
            // Centres the panel in the form: a form 1000 wide and a panel 800 wide give Left =
            // (1000 - 800) / 2 = 100. The ruler is then moved to the panel's corner.
            this.Controls["Panel"].Top = (this.Height - ((System.Windows.Forms.Panel)this.Controls["Panel"]).Height) / 2;
            this.Controls["Panel"].Left = (this.Width - ((System.Windows.Forms.Panel)this.Controls["Panel"]).Width) / 2;
            this.Controls["Ruler"].Location = this.Controls["Panel"].Location;
            this.Invalidate();
            this.Controls["Panel"].Show();
        }

        /// <summary>
        /// Re-lays every child from its Tag and the saved template size, so running it more than
        /// once for the same panel size gives the same layout.
        /// </summary>
        private void BrivavioProject_Resize(object sender, EventArgs e)
        {
            double wRatio, hRatio;
            long i;
            int p;
            string tag;
            double[] fields = new double[4];

            // Example: saved 1000 by 400 and a panel now 800 by 320 give wRatio and hRatio of 0.8.
            wRatio = ((System.Windows.Forms.Panel)sender).Width / panelOldWidth;
            hRatio = ((System.Windows.Forms.Panel)sender).Height / panelOldHeight;
            foreach (Control c in ((System.Windows.Forms.Panel)sender).Controls)
            {
                // Every child needs a Tag; ZoomControl sets one only for controls found in the
                // saved template.
                tag = c.Tag.ToString();
                // Reads four space-terminated numbers, each pass parsing the text before the first
                // space and dropping it. A field with no space after it, or one that starts with a
                // space, reads as 0. Example: "100 50 200 5 " yields 100, 50, 200 and 5.
                for (i = 0; i <= 3; i++)
                {
                    p = tag.IndexOf(" ");
                    if (p > 0)
                    {
                        fields[i] = Convert.ToDouble(tag.Substring(0, p));
                        tag = tag.Substring(p + 1);
                    }
                    else
                    {
                        fields[i] = 0;
                    }
                }
                // With that Tag and a ratio of 0.8: Left 80, Top 40, Width 160 and Height 160 / 5
                // = 32. Height comes from the scaled width and the saved aspect ratio, not from
                // hRatio, so shapes keep their proportions. On the Width change Top still uses the
                // old height; the Height change that follows corrects it.
                c.Left = (int)(fields[0] * wRatio);
                c.Top = (int)(fields[1] * hRatio);
                c.Width = (int)(fields[2]*wRatio);
                c.Height =(int)( c.Width/fields[3]);
            }

        }

        /// <summary>
        /// 选中当前缩放比例
        /// </summary>
        /// <param name="i"></param>
        public void zoomCheck(string zoomLevel)
        {
            // Exactly one item is checked when zoomLevel is one of the six texts, and any other
            // text clears them all; the comparison is by text, so "1.0" matches none.
            this.tsmi实际大小.Checked = (zoomLevel.ToString() == "1" ? true : false);
            this.tsmiNine.Checked = (zoomLevel == "0.9" ? true : false);
            this.tsmiEight.Checked = (zoomLevel == "0.8" ? true : false);
            this.tsmiSeven.Checked = (zoomLevel == "0.7" ? true : false);
            this.tsmiSix.Checked = (zoomLevel == "0.6" ? true : false);
            this.tsmiFive.Checked = (zoomLevel == "0.5" ? true : false);
        }

        /// <summary>
        /// 按照实际大小显示票据
        /// </summary>
        private void tsmi实际大小_Click(object sender, EventArgs e)
        {
            // Only the actual-size view turns editing, saving, printing and preview back on; the
            // pre-bill button is touched only for a new note, where noteIdAsFrmcontent is 0.
            ZoomControl(1);
            zoomCheck("1");
            tsbEdit.Enabled = true;
            tsbConfirm.Enabled = true;
            tsbCancel.Enabled = true;
            tsbSave.Enabled = true;
            tsbPrint.Enabled = true;
            tsbPreview.Enabled = true;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = true;
            }
        }
        /// <summary>
        /// 按90%缩放显示票据
        /// </summary>
        private void tsmiNine_Click(object sender, EventArgs e)
        {
            // Every reduced zoom disables editing, saving, printing and preview, which come back
            // only through actual size; the 80% to 50% items below differ only in the factor.
            ZoomControl(0.9); zoomCheck("0.9");
            tsbEdit.Enabled = false;
            tsbConfirm.Enabled = false;
            tsbCancel.Enabled = false;
            tsbSave.Enabled = false;
            tsbPrint.Enabled = false;
            tsbPreview.Enabled = false;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = false;
            }
        }
        /// <summary>
        /// 按80%缩放显示票据
        /// </summary>
        private void tsmiEight_Click(object sender, EventArgs e)
        {
            ZoomControl(0.8); zoomCheck("0.8");
            tsbEdit.Enabled = false;
            tsbConfirm.Enabled = false;
            tsbCancel.Enabled = false;
            tsbSave.Enabled = false;
            tsbPrint.Enabled = false;
            tsbPreview.Enabled = false;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = false;
            }
        }
        /// <summary>
        /// 按70%缩放显示票据
        /// </summary>
        private void tsmiSeven_Click(object sender, EventArgs e)
        {
            ZoomControl(0.7); zoomCheck("0.7");
            tsbEdit.Enabled = false;
            tsbConfirm.Enabled = false;
            tsbCancel.Enabled = false;
            tsbSave.Enabled = false;
            tsbPrint.Enabled = false;
            tsbPreview.Enabled = false;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = false;
            }
        }
        /// <summary>
        /// 按60%缩放显示票据
        /// </summary>
        private void tsmiSix_Click(object sender, EventArgs e)
        {
            ZoomControl(0.6); zoomCheck("0.6");
            tsbEdit.Enabled = false;
            tsbConfirm.Enabled = false;
            tsbCancel.Enabled = false;
            tsbSave.Enabled = false;
            tsbPrint.Enabled = false;
            tsbPreview.Enabled = false;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = false;
            }
        }
        /// <summary>
        /// 按50%缩放显示票据
        /// </summary>
        private void tsmiFive_Click(object sender, EventArgs e)
        {
            ZoomControl(0.5); zoomCheck("0.5");
            tsbEdit.Enabled = false;
            tsbConfirm.Enabled = false;
            tsbCancel.Enabled = false;
            tsbSave.Enabled = false;
            tsbPrint.Enabled = false;
            tsbPreview.Enabled = false;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = false;
            }
        }
        #endregion

        #region 模板编辑模块
        /// <summary>
        /// （编辑票据界面）开始编辑票据界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEdit_Click(object sender, EventArgs e)
        {            
            frmProperty.cbxControlsName.Items.Clear();
            // Setting isEditing lets tsbConfirm_Click and tsbCancel_Click proceed later.
            this.isEditing = true;
            if (frmProperty != null)
            {
                frmProperty.cbxControlsName.Items.Clear();//增加此语句，避免控制的显示名出现重复
                // The name list's Tag points back at this form.
                frmProperty.cbxControlsName.Tag = this;
            }
            // Print, preview, zoom and pre-bill stay disabled while editing; confirm and cancel
            // switch them back on.
            tsbPrint.Enabled = false;
            tsbPreview.Enabled = false;
            tsbZoom.Enabled = false;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = false;
            }
            isDisplayRuler("设计");
            Panel panelMain = ((Panel)this.Controls["Panel"]);
            ((MyPanel)panelMain).UserControlMoveForPanel = true;            
            // Each editable control gets its editing events through AddEvent, the delete context
            // menu and an entry in the property window's name list; checks are by exact type.
            foreach (Control c in panelMain.Controls)//Panel中循环
            {
                #region 文本框
                if (c.GetType() == typeof(MyTextBox))
                {
                    c.Visible = true;
                    ((MyTextBox)c).AddEvent();
                    ((MyTextBox)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                    // A text box acting as a drop-down shows its button while editing; confirm
                    // hides it again. Every text box is made visible here, including money-linked
                    // ones that confirm and cancel hide.
                    if (((MyTextBox)c).relationComboBoxControl)
                    {
                        ((MyTextBox)c).btnCombox.Show();
                    }
                }     
                #endregion
                #region 刚开始编辑模板是添加时间事件
                if (c.GetType() == typeof(MyMonthCalendar))
                {
                    ((MyMonthCalendar)c).AddEvent();
                    ((MyMonthCalendar)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                #endregion
                #region
                if (c.GetType() == typeof(MyCheckBox))
                {
                    ((MyCheckBox)c).AddEvent();
                    ((MyCheckBox)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                #endregion
                #region 大写
                // For MyMoney the inner tbWriteMoney box is hidden while editing.
                if (c.GetType() == typeof(MyMoney))
                {
                    ((MyMoney)c).AddEvent();
                    ((MyMoney)c).tbWriteMoney.Visible = false;
                    ((MyMoney)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                #endregion
                #region
                else if (c.GetType() == typeof(MyPicture))
                {
                    ((MyPicture)c).AddEvent();
                    ((MyPicture)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                else if (c.GetType() == typeof(DrawArea))
                {
                    // An existing drawing surface stays disabled until HandSelect_Click opens the
                    // drawing board.
                    c.Enabled = false;
                }
                #endregion
                #region 二维码
                else if (c.GetType() == typeof(MyQRCode))
                {
                    ((MyQRCode)c).AddEvent();
                    ((MyQRCode)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                #endregion
                #region 一维码
                else if (c.GetType() == typeof(MyBarcodeControl))
                {
                    ((MyBarcodeControl)c).AddEvent();
                    ((MyBarcodeControl)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                #endregion
                #region 文本标签            
                else if (c.GetType() == typeof(MyLabel))
                {
                    ((MyLabel)c).AddEvent();
                    ((MyLabel)c).ContextMenuStrip = cmsDeleteControl;
                    frmProperty.cbxControlsName.Items.Add(c.Name);
                }
                #endregion
            }
            // Finds the panel's DrawArea, keeping the last one if there are several, or creates
            // one; drawArea must be set before ShowProperty below disables it.
            bool hasDrawArea = false;
            foreach (Control c in panelMain.Controls)
            {
                if (c.GetType() == typeof(DrawArea))
                {
                    hasDrawArea = true;
                    drawArea = c as DrawArea;
                }
            }
            if (!hasDrawArea)
            {
                SetStateOfControls();
            }
            panelMain.Refresh();
            ShowProperty();
        }

        /// <summary>
        /// 根据系统设置显示或隐藏刻度尺
        /// </summary>
        /// <param name="Oper"></param>
        public void isDisplayRuler(string Oper)
        {
            // The settings file is read on each call. "设计" shows or hides the ruler according to
            // DisplayRulerForEdit; "取消设计" hides it only when that setting is on. Any other text
            // changes nothing.
            SystemSetting ss = SystemSetting.ReadData(Application.StartupPath + "\\Model\\System\\SystemSetting.brivavio");
            if (Oper == "设计")
            {
                if (ss.DisplayRulerForEdit)
                {
                    this.Controls["Ruler"].Visible = true;
                }
                else
                {
                    this.Controls["Ruler"].Visible = false;
                }
            }
            else if (Oper == "取消设计")
            {
                if (ss.DisplayRulerForEdit)
                {
                    this.Controls["Ruler"].Visible = false;
                }
            }
        }
        #endregion

        #region 确认信息，取消编辑模块
        /// <summary>
        /// 确认模板修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Outside edit mode the click only shows the message.
                if (!isEditing)//如果没有编辑
                {
                    MessageBox.Show("编辑状态下才能对该模板进行保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                tsbPrint.Enabled = true;
                tsbPreview.Enabled = true;
                tsbZoom.Enabled = true;
                if (noteIdAsFrmcontent == 0)
                {
                    tsbYKP.Enabled = true;
                }
                isDisplayRuler("取消设计");
                Panel panelMain = ((Panel)this.Controls["Panel"]);
                ((MyPanel)panelMain).UserControlMoveForPanel = false;
                foreach (Control c in panelMain.Controls)//Panel中循环
                {
                    #region
                    if (c.GetType() == typeof(MyTextBox))//如果是文本框
                    {
                        ((MyTextBox)c).CancelEvent();
                        // Money-linked text boxes are visible only while editing, so they are
                        // hidden again here.
                        if (((MyTextBox)c).relationMoneyControl)
                        {
                            c.Hide();
                        }
                        if(((MyTextBox)c).relationComboBoxControl)
                        {
                            ((MyTextBox)c).btnCombox.Hide();
                        }
                        ((MyTextBox)c).ContextMenuStrip = null;

                    }
                    #endregion
                    #region 日期
                    if (c.GetType() == typeof(MyMonthCalendar))//如果是时间框
                    {
                        ((MyMonthCalendar)c).CancelEvent();
                        ((MyMonthCalendar)c).ContextMenuStrip = null;
                    }
                    #endregion
                    #region
                    if (c.GetType() == typeof(MyCheckBox))//如果是检查框
                    {
                        ((MyCheckBox)c).CancelEvent();
                        ((MyCheckBox)c).ContextMenuStrip = null;
                    }
                    #endregion
                    #region 数据
                    else if (c.GetType() == typeof(MyMoney))//如果是小写跳转控件
                    {
                        ((MyMoney)c).CancelEvent();
                        ((MyMoney)c).ContextMenuStrip = null;
                    }
                    #endregion
                    #region PatureBox
                    else if (c.GetType() == typeof(MyPicture))
                    {
                        ((MyPicture)c).CancelEvent();
                        ((MyPicture)c).ContextMenuStrip = null;
                    }
                    else if (c.GetType() == typeof(DrawArea))
                    {
                        c.Enabled = false;
                    }
                    #endregion
                    #region 二维码
                    else if (c.GetType() == typeof(MyQRCode))
                    {
                        ((MyQRCode)c).CancelEvent();
                        ((MyQRCode)c).ContextMenuStrip = null;
                    }
                    #endregion
                    #region 一维码
                    else if (c.GetType() == typeof(MyBarcodeControl))
                    {
                        ((MyBarcodeControl)c).CancelEvent();
                        ((MyBarcodeControl)c).ContextMenuStrip = null;
                    }
                    #endregion
                    #region 标签控件
                    else if (c.GetType() == typeof(MyLabel))
                    {
                        ((MyLabel)c).CancelEvent();
                        ((MyLabel)c).ContextMenuStrip = null;
                    }
                    #endregion
                    
                }

                try
                {
                    // Queued column changes run in the order they were queued, before the template
                    // is saved. insertField and deleteField report failure by returning false,
                    // which does not stop the loop, and the list is cleared afterwards so nothing
                    // runs twice.
                    foreach (AddAndDeleteField item in listAddAndDelete)
                    {
                        if (item.ifIsAdd)
                        {
                            insertField(item.noteCategory, item.tableName, item.fieldName, item.type);
                        }
                        else
                        {
                            deleteField(item.noteCategory, item.fieldName, item.tableName);
                        }
                    }
                    listAddAndDelete.Clear();
                }
                catch (Exception)
                {
                    throw new Exception();
                }
                // Saving reuses tsbSave_Click, which shows its own success or failure message and
                // does not throw.
                tsbSave_Click(sender, e);
                panelMain.Refresh();
                HideProperty();
                this.isEditing = false;

            }
            
            catch 
            {
                // Any exception above, including the rethrow from the column loop, ends here;
                // isEditing is then still true, so the form stays in edit mode.
                MessageBox.Show("保存失败！,请联系管理员");
            }
        }
        /// <summary>
        /// 取消模板修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            if (!isEditing)//如果没有编辑
            {
                // Outside edit mode the same message as confirm is shown and nothing changes.
                MessageBox.Show("编辑状态下才能对该模板进行保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            tsbPrint.Enabled = true;
            tsbPreview.Enabled = true;
            tsbZoom.Enabled = true;
            if (noteIdAsFrmcontent == 0)
            {
                tsbYKP.Enabled = true;
            }
            isDisplayRuler("取消设计");
            // The saved template for the form's Text is the source of every rebuilt control.
            BrivavioRecordData tr = BrivavioRecordData.ReadData(this.Text);
            Panel panelMain = ((Panel)this.Controls["Panel"]);
            ((MyPanel)panelMain).UserControlMoveForPanel = false;
            #region 当取消设计状态时保留原有数据
            // Values typed before cancelling are kept by control name so the rebuilt controls can
            // be refilled: upper-case money boxes keep originalData, check boxes "true" or
            // "false", MyMoney its tbWriteMoney text and dates SelectionEnd as text.
            // Dictionary.Add throws on a repeated name.
            Dictionary<string, string> oldContent = new Dictionary<string, string>();
            for (int j = 0; j < panelMain.Controls.Count; j++)
            {
                if (panelMain.Controls[j].GetType() == typeof(MyTextBox))
                {
                    if (((MyTextBox)panelMain.Controls[j]).isMoneyUpper)
                    {
                        oldContent.Add(panelMain.Controls[j].Name, ((MyTextBox)panelMain.Controls[j]).originalData);
                    }
                    else
                    {
                        oldContent.Add(panelMain.Controls[j].Name, ((MyTextBox)panelMain.Controls[j]).Text);
                    }
                }
                if (panelMain.Controls[j].GetType() == typeof(MyCheckBox))
                {
                    oldContent.Add(panelMain.Controls[j].Name, ((MyCheckBox)panelMain.Controls[j]).BackgroundImage == null ? "false" : "true");
                }
                if (panelMain.Controls[j].GetType() == typeof(MyMoney))
                {
                    oldContent.Add(panelMain.Controls[j].Name, ((MyMoney)panelMain.Controls[j]).tbWriteMoney.Text);
                }
                if (panelMain.Controls[j].GetType() == typeof(MyMonthCalendar))
                {
                    oldContent.Add(panelMain.Controls[j].Name, ((MyMonthCalendar)panelMain.Controls[j]).monthCanlendar.SelectionEnd.ToString());
                }
            }
            #endregion

            // Every panel child, including the drawing surface, is removed and recreated from the
            // template, so unsaved layout edits are lost.
            frmProperty.cbxControlsName.Items.Clear();
            panelMain.Controls.Clear();
            for (int i = 0; i < tr.controlNames.Count; i++)
            {
                if (tr.controlTypes[i] == "MyTextBox")
                {
                    // Each control is built against frmProperty's grid, then its saved properties
                    // are applied by key; keys a type does not know are ignored.
                    MyTextBox mtb = new MyTextBox(frmProperty.propertyGrid);//控件选中时属性栏显示代码
                    mtb.Name = tr.controlNames[i];
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "显示名":
                                mtb.displayName = (string)x.Value;
                                break;
                            case "字体":
                                mtb.Font = (Font)x.Value;
                                break;
                            case "颜色":
                                mtb.ForeColor = (Color)x.Value;
                                break;
                            case "Tab":
                                mtb.TabIndex = (int)x.Value;
                                break;
                            case "显示方式":
                                mtb.TextAlign = (HorizontalAlignment)x.Value;
                                break;
                            case "关联输入框名称":
                                mtb.listRelationNames = (List<TextBoxRelationProperty>)x.Value;
                                break;
                            case "是否作为下拉框控件":
                                mtb.relationComboBoxControl = (bool)x.Value;
                                break;
                            case "是否作为金额大写显示":
                                mtb.isMoneyUpper = (bool)x.Value;
                                break;
                            case "是否激活":
                                mtb.controlJiHuo = (bool)x.Value;
                                break;
                            case "是否作为金额控件":
                                mtb.relationMoneyControl = (bool)x.Value;
                                break;
                            case "关联表":
                                mtb.tableName = (string)x.Value;
                                break;
                            case "关联列":
                                mtb.columnName = (string)x.Value;
                                break;
                            case "是否关联小写金额":
                                mtb.relationLowerAmount = (string)x.Value;
                                break;
                            case "是否自由缩放字体":
                                mtb.fontZoon = (bool)x.Value;
                                break;
                            case "是否千分位显示":
                                mtb.isMicrometerDisplay = (bool)x.Value;
                                break;
                            case "是否显示默认符号":
                                mtb.isSelectDefaultSymbol = (bool)x.Value;
                                break;
                            case "默认值":
                                mtb.defaultValue = x.Value.ToString();
                                break;
                            default:
                                break;
                        }
                    }
                    // Size and Location are applied after the properties; originalFontSize takes
                    // the saved font size before MyTextBox_Resize runs, and Text starts from the
                    // saved default value.
                    mtb.Size = tr.controlSizes[i];                    
                    mtb.Location = tr.controlPoints[i];
                    mtb.originalFontSize = mtb.Font.Size;
                    mtb.MyTextBox_Resize(mtb, null);
                    mtb.Text = mtb.defaultValue;
                    panelMain.Controls.Add(mtb);
                    mtb.BringToFront();
                    // Input controls are enabled only for users with the UseNote or PreBillNote
                    // right.
                    mtb.Enabled = (ALNORA.Rights.LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.UseNote) || ALNORA.Rights.LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.PreBillNote));
                }
                else if (tr.controlTypes[i] == "MyMonthCalendar")
                {
                    MyMonthCalendar mmc = new MyMonthCalendar(frmProperty.propertyGrid);//控件选中时属性栏显示代码
                    // Each date control gets its own hidden MonthCalendar, limited to one selected
                    // day and added to the form rather than the panel, so panelMain.Controls.Clear
                    // does not remove it.
                    System.Windows.Forms.MonthCalendar myMonthCalendar = new MonthCalendar();
                    myMonthCalendar.Visible = false;
                    myMonthCalendar.MaxSelectionCount = 1;
                    Controls.Add(myMonthCalendar);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "显示名":
                                mmc.DisplayName = (string)x.Value;
                                break;
                            case "关联日期框":
                                mmc.relationCalendarControl = (string)x.Value;
                                break;
                            case "是否大写":
                                mmc.isCalendarUpper = (bool)x.Value;
                                break;
                            case "年":
                                ((TextBox)mmc.Controls["tbYear"]).Width = Convert.ToInt32(x.Value);
                                break;
                            case "月":
                                ((TextBox)mmc.Controls["tbMonth"]).Width = Convert.ToInt32(x.Value);
                                break;
                            case "日":
                                ((TextBox)mmc.Controls["tbDay"]).Width = Convert.ToInt32(x.Value);
                                break;
                            case "是否激活":
                                mmc.controlJiHuo = Convert.ToBoolean(x.Value);
                                break;
                            case "字体":
                                mmc.mmcFont = (Font)x.Value;
                                break;
                            case "三至九月份是否默认加零":
                                mmc.isAddZeroByMonth = (bool)x.Value;
                                break;
                            case "颜色":
                                mmc.dColor = (Color)x.Value;
                                break;
                            case "是否自定义格式":
                                mmc.ifSelfFormat = (bool)x.Value;
                                break;
                            case "自定义格式字符串":
                                mmc.selfFormatString = x.Value.ToString();
                                break;
                            default:
                                break;
                        }
                    }
                    mmc.Name = tr.controlNames[i];
                    mmc.Size = tr.controlSizes[i];
                    mmc.Location = tr.controlPoints[i];
                    mmc.monthCanlendar = myMonthCalendar;
                    // The calendar's date, enter and leave events are forwarded to the date
                    // control's handlers.
                    myMonthCalendar.DateSelected += new DateRangeEventHandler(mmc.monthCanlendar_DateSelected);//时间格式
                    myMonthCalendar.MouseEnter += new System.EventHandler(mmc.monthCanlendar_MouseEnter);
                    myMonthCalendar.MouseLeave += new System.EventHandler(mmc.monthCanlendar_MouseLeave);
                    panelMain.Controls.Add(mmc);
                    mmc.BringToFront();
                    mmc.Enabled = (LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote));
                }
                else if (tr.controlTypes[i] == "MyCheckBox")
                {
                    MyCheckBox mcb = new MyCheckBox(frmProperty.propertyGrid);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "显示名":
                                mcb.DisplayName = (string)x.Value;
                                break;
                            case "关联检查框名称":
                                mcb.listRelationNames = (List<CheckBoxRelationProperty>)x.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    mcb.Name = tr.controlNames[i];
                    mcb.Size = tr.controlSizes[i];
                    mcb.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(mcb);
                    mcb.BringToFront();
                    mcb.Enabled=(LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote));
                }
                else if (tr.controlTypes[i] == "MyMoney")
                {
                    MyMoney mlbl = new MyMoney(frmProperty.propertyGrid);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "显示名":
                                mlbl.DisplayName = (string)x.Value;
                                break;
                            case "关联金额控件名称":
                                mlbl.listRelationNames = (List<MoneyRelationProperty>)x.Value;
                                break;
                            case "关联字体":
                                mlbl.tbFont = (Font)x.Value;
                                break;
                            case "分割数":
                                mlbl.splitCount = Convert.ToInt32(x.Value);
                                break;
                            case "汇总":
                                mlbl.HuiZongSummary = x.Value.ToString();
                                break;
                            case "是否激活":
                                mlbl.controlJiHuo = (bool)x.Value;
                                break;
                            case "是否大写汉字显示":
                                mlbl.isCapital = (bool)x.Value;
                                break;
                            case "封口符":
                                mlbl.captialSymbol = x.Value.ToString();
                                break;
                            case "是否使用封口符":
                                mlbl.isUseCaptialSymbol = (bool)x.Value;
                                break;
                            case "格式控制":
                                    mlbl.FormatSplit = x.Value.ToString(); break;
                            case "是否千分位显示":
                                mlbl.isMicrometerDisplay = (bool)x.Value; break;
                            case "最小显示位":
                                mlbl.MinDisplayPosition = x.Value.ToString(); break;
                            case "是否显示默认币别":
                                mlbl.isSelectDefaultSymbol = (bool)x.Value; break;
                            case "计算格式":
                                mlbl.caculateFormat = (string)x.Value; break;
                            case "颜色":
                                mlbl.moneyColor = (Color)x.Value; break;
                            case "显示方式":
                                mlbl.tbWriteMoney.TextAlign = (HorizontalAlignment)x.Value; break;
                            case "小数位数":
                                mlbl.moneyDigits = (int)x.Value; break;
                            default:
                                break;
                        }
                    }
                    mlbl.Name = tr.controlNames[i];
                    mlbl.Size = tr.controlSizes[i];
                    mlbl.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(mlbl);
                    mlbl.BringToFront();
                    mlbl.Enabled = (LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote));
                }
                else if (tr.controlTypes[i] == "MyPicture")
                {
                    MyPicture mPB = new MyPicture(frmProperty.propertyGrid);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "显示名":
                                mPB.displayName = (string)x.Value;
                                break;
                            case "图片":
                                mPB.Image = (Image)x.Value;
                                break;
                            case "图片显示边框":
                                mPB.BorderStyle = (BorderStyle)x.Value;
                                break;
                            case "图片自适应格式":
                                mPB.SizeMode = (PictureBoxSizeMode)x.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    mPB.Name = tr.controlNames[i];
                    mPB.Size = tr.controlSizes[i];
                    mPB.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(mPB);
                    mPB.BringToFront();
                }
                else if (tr.controlTypes[i] == "DrawArea")
                {
                    // This DrawArea is rebuilt disabled from the saved GraphicsList and sent to
                    // the back so the fields stay on top.
                    DrawArea drawArea = new DrawArea();
                    drawArea.Initialize();
                    drawArea.Enabled = false;
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "线条集合":
                                drawArea.GraphicsList = (GraphicsList)x.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    drawArea.Name = tr.controlNames[i];
                    drawArea.Size = tr.controlSizes[i];
                    drawArea.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(drawArea);
                    drawArea.SendToBack();
                }
                else if (tr.controlTypes[i] == "MyQRCode")
                {
                    MyQRCode myQRCode = new MyQRCode(frmProperty.propertyGrid);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "二维码大小":
                                myQRCode.qrCodeEncoder.QRCodeScale = (int)x.Value;
                                break;
                            case "二维码信息":
                                myQRCode.qrCodeInfo = x.Value.ToString();
                                break;
                            case "二维码编码":
                                myQRCode.qrCodeEncoder.QRCodeEncodeMode = (ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE)x.Value;
                                break;
                            case "二维码容错级别":
                                myQRCode.qrCodeEncoder.QRCodeErrorCorrect = (ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION)x.Value;
                                break;
                            case "二维码背景色":
                                myQRCode.qrCodeEncoder.QRCodeBackgroundColor = (Color)x.Value;
                                break;
                            case "二维码前景色":
                                myQRCode.qrCodeEncoder.QRCodeForegroundColor = (Color)x.Value;
                                break;
                            case "是否拉伸":
                                myQRCode.SizeMode = (PictureBoxSizeMode)x.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    myQRCode.Name = tr.controlNames[i];
                    myQRCode.Size = tr.controlSizes[i];
                    myQRCode.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(myQRCode);
                    // The QR image is generated after the control is in the panel and its
                    // properties are set.
                    myQRCode.RefreshQRCode();
                    myQRCode.BringToFront();
                }
                else if (tr.controlTypes[i] == "MyBarcodeControl")
                {
                    MyBarcodeControl barcodeControl = new MyBarcodeControl(frmProperty.propertyGrid);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "一维码信息":
                                barcodeControl.barcodeControl.Data = x.Value.ToString();
                                break;
                            case "一维码附加信息":
                                barcodeControl.barcodeControl.AddOnData = x.Value.ToString();
                                break;
                            case "一维码标题":
                                barcodeControl.barcodeControl.CopyRight = x.Value.ToString();
                                break;
                            case "是否拉伸数据":
                                barcodeControl.barcodeControl.StretchText = (bool)x.Value;
                                break;
                            case "是否打星号":
                                barcodeControl.barcodeControl.ShowCode39StartStop = (bool)x.Value;
                                break;
                            case "一维码信息位置":
                                barcodeControl.barcodeControl.TextPosition = (Cobainsoft.Windows.Forms.BarcodeTextPosition)x.Value;
                                break;
                            case "一维码前景色":
                                barcodeControl.barcodeControl.ForeColor = (Color)x.Value;
                                break;
                            case "一维码背景色":
                                barcodeControl.barcodeControl.BackColor = (Color)x.Value;
                                break;
                            case "一维码类型":
                                barcodeControl.barcodeControl.BarcodeType = (Cobainsoft.Windows.Forms.BarcodeType)x.Value;
                                break;
                            case "是否拉伸":
                                barcodeControl.SizeMode = (PictureBoxSizeMode)x.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    // The barcode is placed and drawn once, after all its saved properties are set.
                    barcodeControl.Name = tr.controlNames[i];
                    barcodeControl.Size = tr.controlSizes[i];
                    barcodeControl.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(barcodeControl);
                    barcodeControl.Refreshbarcode();
                    barcodeControl.BringToFront();
                }
                else if (tr.controlTypes[i] == "MyLabel")
                {
                    MyLabel label = new MyLabel(frmProperty.propertyGrid);
                    foreach (KeyValuePair<string, object> x in tr.listDictionary[i])
                    {
                        switch (x.Key)
                        {
                            case "前景色":
                                label.ForeColor = (Color)x.Value;
                                break;
                            case "背景色":
                                label.BackColor = (Color)x.Value;
                                break;
                            case "文本":
                                label.Text = x.Value.ToString();
                                break;
                            default:
                                break;
                        }
                    }
                    label.Name = tr.controlNames[i];
                    label.Size = tr.controlSizes[i];
                    label.Location = tr.controlPoints[i];
                    panelMain.Controls.Add(label);
                    label.BringToFront();
                }                
            }
            // Second pass over the rebuilt controls: marks them active, hides money-linked boxes
            // and, unless isClear is set, refills them from oldContent.
            foreach (Control c in panelMain.Controls)
            {
                if (c.GetType() == typeof(MyTextBox))
                {
                    ((MyTextBox)c).relationControlJiHuo = true;
                    if (((MyTextBox)c).relationMoneyControl)
                    {
                        c.Hide();
                    }
                    #region 为保证取消编辑时保存原数据
                    // Restored text goes through Click, GotFocus and LostFocus in that order,
                    // so the control ends in the state LostFocus leaves.
                    if (!isClear)
                    {
                        if (oldContent.Keys.Contains(((MyTextBox)c).Name))
                        {
                            ((MyTextBox)c).Text = oldContent[((MyTextBox)c).Name];
                            ((MyTextBox)c).originalData = oldContent[((MyTextBox)c).Name];
                            ((MyTextBox)c).MyTextBox_Click(c, null);
                            ((MyTextBox)c).MyTextBox_GotFocus(c, null);
                            ((MyTextBox)c).MyTextBox_LostFocus(c, null);
                        }
                    }
                    #endregion
                }
                if (c.GetType() == typeof(MyMonthCalendar))
                {
                    ((MyMonthCalendar)c).relationControlJiHuo = true;                    
                    #region 为保证取消编辑时保存原数据
                    if (!isClear)
                    {
                        // The stored date text is parsed back with Convert.ToDateTime, and
                        // DateSelected is raised by hand with a one-day range so the control
                        // refreshes its boxes.
                        if (oldContent.Keys.Contains(((MyMonthCalendar)c).Name))
                        {
                            ((MyMonthCalendar)c).monthCanlendar.SelectionEnd = Convert.ToDateTime(oldContent[((MyMonthCalendar)c).Name]);
                            ((MyMonthCalendar)c).monthCanlendar_DateSelected(c, new DateRangeEventArgs(((MyMonthCalendar)c).monthCanlendar.SelectionEnd, ((MyMonthCalendar)c).monthCanlendar.SelectionEnd));
                        }
                    }                  
                    #endregion
                }
                if (c.GetType() == typeof(MyMoney))
                {
                    ((MyMoney)c).relationControlJiHuo = true;
                    #region 为保证取消编辑时保存原数据
                    if (!isClear)
                    {
                        if (oldContent.Keys.Contains(((MyMoney)c).Name))
                        {
                            ((MyMoney)c).tbWriteMoney.Text = oldContent[((MyMoney)c).Name];
                            ((MyMoney)c).tbWriteMoney_LostFocus(c, null);
                        }
                    }
                    #endregion
                }
                if (c.GetType() == typeof(MyCheckBox))
                {
                    #region 为保证取消编辑时保存原数据
                    if (!isClear)
                    {
                        if (oldContent.Keys.Contains(((MyCheckBox)c).Name))
                        {
                            ((MyCheckBox)c).BackgroundImage = oldContent[((MyCheckBox)c).Name] == "true" ? ALNORA.Properties.Resources.Check : null;
                        }
                    }
                    #endregion
                }
                // The control with TabIndex 1 gets focus; if several share it, each Focus call
                // moves focus, ending on the last.
                if (c.TabIndex == 1)
                {
                    c.Focus();
                }
            }
            // Queued column changes are dropped, since the rebuilt controls come from the saved
            // template.
            listAddAndDelete.Clear();
            panelMain.Refresh();
            HideProperty();
            this.isEditing = false;
            // isClear is reset here, so a later cancel restores typed values again.
            this.isClear = false;
        }
        #endregion

        #region 预开票功能模块
        /// <summary>
        /// 预开票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbYKP_Click(object sender, EventArgs e)
        {
            // 选择预开票的票夹；没有选择票夹时不登记
            purseIdAsFrmcontent = -1;
            // The dialog receives this form; once it closes, a purseIdAsFrmcontent still at -1
            // ends the method with nothing written.
            new PreBillSelectPurse(this).ShowDialog();
            if (purseIdAsFrmcontent == -1)
            {
                return;
            }
            // 只登记票据（IsPrint 为 0），不打印
            isPreBill = true;
            // Every line here that enables tsbYKP requires noteIdAsFrmcontent to be 0, so this
            // call takes the insert branch of printBackUpdateInfo.
            printBackUpdateInfo(noteIdAsFrmcontent, categoryName);
        }
        #endregion

        #region 关闭窗体
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void FrmContent_Load(object sender, EventArgs e)
        {

        }

        #region 控制右键权限
        /// <summary>
        /// Hides, rather than disables, the buttons the user's rights do not allow: Print covers
        /// print, preview and test print; EditModel covers edit, confirm and cancel; PreBillNote
        /// covers pre-bill.
        /// </summary>
        public void frmControlVisibleForRight()
        {
            tsbPrint.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.Print);
            tsbPreview.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.Print);
            tsbEdit.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.EditModel);
            tsbConfirm.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.EditModel);
            tsbCancel.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.EditModel);
            tsbYKP.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.PreBillNote);
            tsbTestPrint.Visible = LongExtend.HasRights(BrivavioProject.userRight, ALNORA.Rights.ERights.Print);
        }
        #endregion

        #region 右键删除对应的控件
        /// <summary>
        /// SourceControl of the clicked item's parent menu is the control the menu was opened on.
        /// Text, check, money and date controls ask for confirmation and queue their column for
        /// deletion; labels, barcodes, QR codes and pictures have no column and are removed without
        /// asking. A refused confirmation returns after the control's editing events are already
        /// cancelled.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)//删除控件
        {
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyTextBox))
                    {
                        ((MyTextBox)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                        if (MessageBox.Show("删除该控件，可能会将其中的数据也删除，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            AddAndDeleteField aad = new AddAndDeleteField();
                            aad.noteCategory = this.categoryName;
                            aad.tableName = this.Text;
                            aad.fieldName = ((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.Name;
                            aad.ifIsAdd = false;
                            listAddAndDelete.Add(aad);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyCheckBox))
                    {
                        ((MyCheckBox)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                        if (MessageBox.Show("删除该控件，可能会将其中的数据也删除，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            AddAndDeleteField aad = new AddAndDeleteField();
                            aad.noteCategory = this.categoryName;
                            aad.tableName = this.Text;
                            aad.fieldName = ((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.Name;
                            aad.ifIsAdd = false;
                            listAddAndDelete.Add(aad);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyMoney))
                    {
                        ((MyMoney)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                        if (MessageBox.Show("删除该控件，可能会将其中的数据也删除，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            AddAndDeleteField aad = new AddAndDeleteField();
                            aad.noteCategory = this.categoryName;
                            aad.tableName = this.Text;
                            aad.fieldName = ((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.Name;
                            aad.ifIsAdd = false;
                            listAddAndDelete.Add(aad);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyMonthCalendar))
                    {
                        ((MyMonthCalendar)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                        if (MessageBox.Show("删除该控件，可能会将其中的数据也删除，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            AddAndDeleteField aad = new AddAndDeleteField();
                            aad.noteCategory = this.categoryName;
                            aad.tableName = this.Text;
                            aad.fieldName = ((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.Name;
                            aad.ifIsAdd = false;
                            listAddAndDelete.Add(aad);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyLabel))
                    {
                        ((MyLabel)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyBarcodeControl))
                    {
                        ((MyBarcodeControl)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyQRCode))
                    {
                        ((MyQRCode)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                    }
                    else if (((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.GetType() == typeof(MyPicture))
                    {
                        ((MyPicture)((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl).CancelEvent();
                    }
                    // The control is removed from the first MyPanel, and the first matching name
                    // is removed from the property window's list.
                    c.Controls.Remove(((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl);
                    for (int j = 0; j < frmProperty.cbxControlsName.Items.Count; j++)
                    {
                        if (frmProperty.cbxControlsName.Items[j].ToString() == ((ContextMenuStrip)((ToolStripMenuItem)sender).GetCurrentParent()).SourceControl.Name)
                        {
                            frmProperty.cbxControlsName.Items.RemoveAt(j);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 删除列的方法
        /// </summary>
        /// <param name="noteCategory"></param>
        /// <param name="fieldName"></param>
        /// <param name="noteName"></param>
        /// <returns></returns>
        public bool deleteField(string noteCategory, string fieldName, string noteName)
        {            
            // Only custom categories own columns; the four built-in ones drop nothing and return
            // true.
            if (noteCategory != "支票" && noteCategory != "电汇凭证" && noteCategory != "进账单" && noteCategory != "贷记凭证")
            {
                try
                {
                    SqlHelper sh = new SqlHelper();
                    // The column is dropped first, then its display-name row; an exception from
                    // either returns false instead of propagating.
                    sh.DeleteColumn(noteName,fieldName);
                    DeleteRelationDisplay(noteName, fieldName);
                    return true;
                }
                catch (Exception)
                {   
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// /添加文本框控件
        /// </summary>
        private void tsbTextBox_Click(object sender, EventArgs e)
        {
            // An empty controlName after the dialog closes means nothing is added.
            ControlName cntrName = new ControlName(this);//从文件名入口进去，读取当前模板的控件名称
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                 cntrName = null;
                 return;
            }
            // New controls bind to BrivavioProject.fp's property grid, while those rebuilt in
            // tsbCancel_Click use frmProperty's.
            MyTextBox mtb = new MyTextBox(BrivavioProject.fp.propertyGrid);//添加控件新增的文本框在引用的控件页中
            mtb.ContextMenuStrip = this.cmsDeleteControl;//添加控件删除菜单
            mtb.Name = cntrName.controlName;
            mtb.displayName = cntrName.controlName;
            mtb.UserControlMove = true;
            // The column for the new control is only queued: it is added to the table when the
            // edit is confirmed, and dropped from the queue on cancel.
            AddAndDeleteField aad = new AddAndDeleteField();
            aad.noteCategory = this.categoryName;
            aad.tableName = this.Text;
            aad.fieldName = mtb.Name;
            aad.type = "Text";
            aad.ifIsAdd = true;
            listAddAndDelete.Add(aad);
            
            // The control goes into the first MyPanel found and in front of the other children.
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mtb);
                    mtb.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mtb.Name);
                    break;
                }
            }
        }
        #region 添加控件点击事件
        private void tsbCombox_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if(cntrName.controlName == "")
            {
                 cntrName = null;
                 return;
            }
            MyTextBox mtb = new MyTextBox(BrivavioProject.fp.propertyGrid);
            mtb.ContextMenuStrip = this.cmsDeleteControl;
            mtb.Name = cntrName.controlName;
            mtb.displayName = cntrName.controlName;
            // A drop-down is a MyTextBox with relationComboBoxControl set, and its column is text
            // like a plain box.
            mtb.relationComboBoxControl = true;
            mtb.UserControlMove = true;
            AddAndDeleteField aad = new AddAndDeleteField();
            aad.noteCategory = this.categoryName;
            aad.tableName = this.Text;
            aad.fieldName = mtb.Name;
            aad.type = "Text";
            aad.ifIsAdd = true;
            listAddAndDelete.Add(aad);
            
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mtb);
                    mtb.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mtb.Name);
                    break;
                }
            }
        }

        private void tsbDateTimePicker_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            
            MyMonthCalendar mmc = new MyMonthCalendar(BrivavioProject.fp.propertyGrid);
            mmc.ContextMenuStrip = this.cmsDeleteControl;
            mmc.Name = cntrName.controlName;
            mmc.DisplayName = cntrName.controlName;
            mmc.UserControlMove = true;
            AddAndDeleteField aad = new AddAndDeleteField();
            aad.noteCategory = this.categoryName;
            aad.tableName = this.Text;
            aad.fieldName = mmc.Name;
            // Date controls queue a Date column.
            aad.type = "Date";
            aad.ifIsAdd = true;
            listAddAndDelete.Add(aad);
            
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mmc);
                    mmc.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mmc.Name);
                    break;
                }
            }
        }

        private void tsbMoney_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            MyMoney mlbl = new MyMoney(BrivavioProject.fp.propertyGrid);
            mlbl.ContextMenuStrip = this.cmsDeleteControl;
            mlbl.Name = cntrName.controlName;
            // New money controls start at 115 by 16 pixels and queue a text column.
            mlbl.Width = 115;
            mlbl.Height = 16;
            mlbl.DisplayName = cntrName.controlName;
            mlbl.UserControlMove = true;
            AddAndDeleteField aad = new AddAndDeleteField();
            aad.noteCategory = this.categoryName;
            aad.tableName = this.Text;
            aad.fieldName = mlbl.Name;
            aad.type = "Text";
            aad.ifIsAdd = true;
            listAddAndDelete.Add(aad);
            
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mlbl);
                    mlbl.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mlbl.Name);
                    break;
                }
            }
        }

        private void tsbCheckBox_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            MyCheckBox mcb = new MyCheckBox(BrivavioProject.fp.propertyGrid);
            mcb.ContextMenuStrip = this.cmsDeleteControl;
            mcb.Name = cntrName.controlName;
            // New check boxes are 16 by 16 and queue a Bool column.
            mcb.Width = 16;
            mcb.Height = 16;
            mcb.DisplayName = cntrName.controlName;
            mcb.UserControlMove = true;
            AddAndDeleteField aad = new AddAndDeleteField();
            aad.noteCategory = this.categoryName;
            aad.tableName = this.Text;
            aad.fieldName = mcb.Name;
            aad.type = "Bool";
            aad.ifIsAdd = true;
            listAddAndDelete.Add(aad);
            
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mcb);
                    mcb.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mcb.Name);
                    break;
                }
            }
        }

        private void tsbPic_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            MyPicture mpb = new MyPicture(BrivavioProject.fp.propertyGrid);
            mpb.ContextMenuStrip = this.cmsDeleteControl;
            mpb.Name = cntrName.controlName;
            mpb.displayName = cntrName.controlName;
            mpb.UserControlMove = true;
            // Pictures store no data, so nothing is queued for them.
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mpb);
                    mpb.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mpb.Name);
                    c.Refresh();
                    break;
                }
            }
        }
#endregion 添加控件点击事件结束


        /// <summary>
        /// 使用手动的方式向窗体添加控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandSelect_Click(object sender, EventArgs e)
        {
            // The button's caption holds the state: "打开画板" enables drawArea, shows the four shape
            // tools and changes the caption to "锁定画板"; a second click reverses all of it.
            if ((sender as ToolStripButton).Text == "打开画板")
            {
                Line.Visible = true;
                Ellipse.Visible = true;
                Rectangle.Visible = true;
                Pencil.Visible = true;
                drawArea.Enabled = true;
                (sender as ToolStripButton).Text = "锁定画板";
            }
            else
            {
                Line.Visible = false;
                Ellipse.Visible = false;
                Rectangle.Visible = false;
                Pencil.Visible = false;
                drawArea.Enabled = false;
                (sender as ToolStripButton).Text = "打开画板";
            }
        }

        /// <summary>
        /// Adds a column only for custom categories, choosing its kind from type; an unknown type
        /// returns false and so does any exception. The built-in categories return true without
        /// touching a table.
        /// </summary>
        public bool insertField(string categoryName, string tableName, string fieldName, string type)//添加列的方法（数据库中表格）
        {
            if (categoryName != "支票" && categoryName != "电汇凭证" && categoryName != "进账单" && categoryName != "贷记凭证")
            {
                try
                {
                    if (type == "Text")
                    {
                        sqlHelper.AddColumnAsText(tableName, fieldName);
                        // Once the column exists a display-name row is written; if that throws,
                        // the catch below returns false and the new column stays.
                        ControlRelationDisplay(this.Text, tableName, fieldName);
                        return true;
                    }
                    else if (type == "Date")
                    {
                        sqlHelper.AddColumnAsDatetime(tableName, fieldName);
                        ControlRelationDisplay(this.Text, tableName, fieldName);
                        return true;
                    }
                    else if (type == "Bool")
                    {
                        sqlHelper.AddColumnAsBool(tableName, fieldName);
                        ControlRelationDisplay(this.Text, tableName, fieldName);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 插入控件显示名称关系
        /// </summary>
        /// <param name="noteName"></param>
        /// <param name="controlName"></param>
        /// <param name="displayName"></param>
        public void ControlRelationDisplay(string noteName, string controlName, string displayName)
        {
            SqlHelper sh = new SqlHelper();
            // Each value is quoted through EscapeSql; on failure the fixed message replaces the
            // database error.
            string strSql = String.Format("insert into CNameRelationDName([NoteName],[ControlName],[DisplayName]) values('{0}','{1}','{2}')", EscapeSql(noteName), EscapeSql(controlName), EscapeSql(displayName));
            try
            {
                sh.executeNonQuery(strSql, "insert");
            }
            catch (Exception)
            {
                throw new Exception("插入显示名失败!");
            }
        }

        public void DeleteRelationDisplay(string noteName, string controlName)
        {
            SqlHelper sh = new SqlHelper();
            // Deletes every relation row with that note name and control name.
            string strSql = String.Format("delete from CNameRelationDName where [NoteName]='{0}' And [ControlName]='{1}'", EscapeSql(noteName), EscapeSql(controlName));
            try
            {
                sh.executeNonQuery(strSql, "delete");
            }
            catch (Exception)
            {
                throw new Exception("删除显示名失败！");
            }
        }

        /// <summary>
        /// 作画时因为装载多个画笔ActiveTool不同而不同。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Line_Click(object sender, EventArgs e)
        {
            // The drawing surface keeps one active tool at a time, and each shape button only
            // switches it.
            drawArea.ActiveTool = DrawArea.DrawToolType.Line;
        }

        private void Rectangle_Click(object sender, EventArgs e)
        {
            drawArea.ActiveTool = DrawArea.DrawToolType.Rectangle;
        }

        private void Ellipse_Click(object sender, EventArgs e)
        {
            drawArea.ActiveTool = DrawArea.DrawToolType.Ellipse;
        }

        private void Pencil_Click(object sender, EventArgs e)
        {
            // The "线条" button selects the Polygon tool.
            drawArea.ActiveTool = DrawArea.DrawToolType.Polygon;
        }

        private void tsbBarcode_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            // Barcodes, QR codes and labels, like pictures, queue no column.
            MyBarcodeControl mbc = new MyBarcodeControl(BrivavioProject.fp.propertyGrid);
            mbc.ContextMenuStrip = this.cmsDeleteControl;
            mbc.Name = cntrName.controlName;
            mbc.UserControlMove = true;
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mbc);
                    mbc.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mbc.Name);
                    c.Refresh();
                    break;
                }
            }
        }

        private void tsbQRCode_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            MyQRCode mq = new MyQRCode(BrivavioProject.fp.propertyGrid);
            mq.ContextMenuStrip = this.cmsDeleteControl;
            mq.Name = cntrName.controlName;
            mq.UserControlMove = true;
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(mq);
                    mq.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(mq.Name);
                    c.Refresh();
                    break;
                }
            }
        }

        private void tsbLabel_Click(object sender, EventArgs e)
        {
            ControlName cntrName = new ControlName(this);
            cntrName.ShowDialog();
            if (cntrName.controlName == "")
            {
                cntrName = null;
                return;
            }
            MyLabel ml = new MyLabel(BrivavioProject.fp.propertyGrid);
            ml.ContextMenuStrip = this.cmsDeleteControl;
            ml.Name = cntrName.controlName;
            ml.UserControlMove = true;
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    c.Controls.Add(ml);
                    ml.BringToFront();
                    frmProperty.cbxControlsName.Items.Add(ml.Name);
                    c.Refresh();
                    break;
                }
            }
        }

        /// <summary>
        /// 加载画笔笔刷
        /// </summary>
        public void SetStateOfControls()
        {
            // Creates a drawing surface that fills the panel, sits behind the fields and stays
            // disabled until HandSelect_Click opens it. LastUsedColor and LastUsedPenWidth are
            // static, so shapes drawn afterwards start black and one unit wide.
            drawArea = new DrawArea();
            drawArea.Dock = DockStyle.Fill;
            DrawObject.LastUsedColor = Color.Black;
            DrawObject.LastUsedPenWidth = 1;

            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    // Added to each MyPanel child of the form; the size is copied from the panel,
                    // and Dock Fill keeps it matched afterwards.
                    c.Controls.Add(drawArea);
                    drawArea.Size = c.Size;
                    drawArea.SendToBack();
                    drawArea.Enabled = false;
                }
            }

            // The drag-drop manager wraps the surface before Initialize runs.
            dragDropManager = new DragDropManager(drawArea);
            drawArea.Initialize();
        }

        private void tsbTestPrint_Click(object sender, EventArgs e)
        {
            // Prints at once with no dialog, no voice check and no database update, using a new
            // PrintDocument whose only page handler is pd_PrintPage.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("您没有安装打印设备！请先安装打印设备！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string strSql = "select * from NoteUser where Id=" + BrivavioProject.userIdForMain;
            DataTable dt = sqlHelper.executeNonQuery(strSql);
            PrintDocument printDocument = new PrintDocument();            
            // Stored page and printer settings load the same way as for a real print, so the test
            // page comes out on the paper the user will print on.
            if (dt.Rows[0]["PageSettings"] != System.DBNull.Value)//解序列化
            {
                IFormatter formatterDF = new BinaryFormatter();
                formatterDF.Binder = new PrintSettingsBinder();
                Byte[] collecterDF = (Byte[])dt.Rows[0]["PageSettings"];
                Stream streamDF = new MemoryStream(collecterDF);
                PageSettings defaultPageSettings = (PageSettings)formatterDF.Deserialize(streamDF);
                printDocument.DefaultPageSettings = defaultPageSettings;
                IFormatter formatterF = new BinaryFormatter();
                formatterF.Binder = new PrintSettingsBinder();
                Byte[] collecterF = (Byte[])dt.Rows[0]["PrintSettings"];
                Stream streamF = new MemoryStream(collecterF);
                PrinterSettings settings = (PrinterSettings)formatterF.Deserialize(streamF);
                printDocument.PrinterSettings = settings;

                try
                {
                    bool hasPaper = false;
                    foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                    {
                        if (ps.PaperName == defaultPageSettings.PaperSize.PaperName)
                        {
                            printDocument.DefaultPageSettings.PaperSize = ps;
                            hasPaper = true;
                        }
                    }
                    if (!hasPaper)
                    {
                        printDocument.DefaultPageSettings.PaperSize = printDocument.PrinterSettings.PaperSizes[0];
                    }
                }
                catch (Exception)
                {
                    printDocument.DefaultPageSettings = new PrintDocument().DefaultPageSettings;
                    printDocument.PrinterSettings = new PrintDocument().PrinterSettings;
                }                
            }
            printDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            printDocument.Print();
        }

        /// <summary>
        /// Draws a calibration page: a dashed line along the top and a solid line down the left of
        /// the template area starting at the current offsets, three instruction lines, and a dotted
        /// box around the area the panel's controls cover.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Millimeter;

            decimal panelWidth = 0;
            decimal panelHeight = 0;
            int leftTopX = 0;
            int rightBottomX = 0;
            int leftTopY = 0;
            int rightBottomY = 0;

            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(MyPanel))
                {
                    // mpWidth and mpHeight are drawn as millimetres.
                    panelWidth = ((MyPanel)c).mpWidth;
                    panelHeight = ((MyPanel)c).mpHeight;

                    
                    foreach (Control cc in c.Controls)
                    {
                        // DrawArea and plain Label children are left out of the extent; the check
                        // is on exact type.
                        if (cc.GetType() != typeof(DrawArea) && cc.GetType() != typeof(Label))
                        {
                            // (0, 0) means not set yet. The first control seeds both ends from its
                            // position and size.
                            if (leftTopX == 0 && rightBottomX == 0)
                            {
                                leftTopX = cc.Location.X;
                                rightBottomX = cc.Location.X + cc.Width;
                            }
                            else
                            {
                                if (cc.Location.X < leftTopX)
                                {
                                    leftTopX = cc.Location.X;
                                }
                                if (cc.Location.X + cc.Width > rightBottomX)
                                {
                                    rightBottomX = cc.Location.X + cc.Width;
                                }
                            }

                            if (leftTopY == 0 && rightBottomY == 0)
                            {
                                leftTopY = cc.Location.Y;
                                rightBottomY = cc.Location.Y + cc.Height;
                            }
                            else
                            {
                                if (cc.Location.Y < leftTopY)
                                {
                                    leftTopY = cc.Location.Y;
                                }
                                if (cc.Location.Y + cc.Height > rightBottomY)
                                {
                                    rightBottomY = cc.Location.Y + cc.Height;
                                }
                            }
                        }                        
                    }
                }
            }
            

            
            // Example with MConvertP.px and py at 100: controls at (50, 30) sized 100 by 20 and at
            // (200, 80) sized 60 by 20 give an extent from (50, 30) to (260, 100), so the box
            // starts at 12.7 by 7.62 mm and measures 53.34 by 17.78 mm before the offsets are
            // added.
            float mmPointLeftTopX = leftTopX * 25.4f / MConvertP.px;
            float mmPointLeftTopY = leftTopY * 25.4f / MConvertP.py;
            // mmWidth holds the horizontal extent and mmHeight the vertical one. DrawRectangle
            // below takes them in that order, as width and then height.
            float mmWidth = (rightBottomX - leftTopX) * 25.4f / MConvertP.px;
            float mmHeight = (rightBottomY - leftTopY) * 25.4f / MConvertP.py;

            Pen linePen = new Pen(Color.Black);
            // A pen width of 25.4 / px millimetres is one pixel in millimetres, 0.254 mm when px
            // is 100.
            linePen.Width = 25.4f / MConvertP.px;
            linePen.DashStyle = DashStyle.DashDot;
            // Dash lengths are multiples of the pen width: ten on, ten off.
            linePen.DashPattern = new float[] {10f,10f};            
            // Both lines start at the offset corner (XOffset, YOffset) and run the panel's width
            // and height, so the distance from each line to the paper edge is the offset to enter,
            // as the printed text says.
            g.DrawLine(linePen, new PointF((float)printProperty.XOffset, (float)printProperty.YOffset), new PointF((float)printProperty.XOffset + (float)panelWidth, (float)printProperty.YOffset));//通过Y轴确定的虚线
            linePen.DashStyle = DashStyle.Solid;
            g.DrawLine(linePen, new PointF((float)printProperty.XOffset, (float)printProperty.YOffset), new PointF((float)printProperty.XOffset, (float)printProperty.YOffset + (float)panelHeight));//通过X轴确定的实线  
            // The three lines sit 3, 6 and 9 mm below the panel area, starting a third of the way
            // across.
            g.DrawString("软件中的【上下偏移】应该填入上边的虚线到纸上边缘的距离。单位（毫米）", new Font("宋体", 8), Brushes.Black, new PointF((float)panelWidth / 3, (float)panelHeight + (float)printProperty.YOffset + 3));
            g.DrawString("软件中的【左右偏移】应该填入左边的实线到纸左边缘的距离。单位（毫米）", new Font("宋体", 8), Brushes.Black, new PointF((float)panelWidth / 3, (float)panelHeight + (float)printProperty.YOffset + 6));
            g.DrawString("注:点状矩形为实际控件打印范围！如果该矩形没有完全显示则需要调整挡纸板！", new Font("宋体", 8), Brushes.Black, new PointF((float)panelWidth / 3, (float)panelHeight + (float)printProperty.YOffset + 9));
                        
            //绘制虚线框            
            Pen boxPen = new Pen(Color.Black);
            boxPen.DashStyle = DashStyle.Custom;
            boxPen.DashPattern = new float[] { 1, 1 };
            boxPen.Width = 25.4F / MConvertP.px;
            // The dotted box uses a 1-on 1-off pattern at one pixel's width.
            g.DrawRectangle(boxPen, mmPointLeftTopX + (float)printProperty.XOffset, mmPointLeftTopY + (float)printProperty.YOffset, mmWidth, mmHeight);            
        }

        private void tsbNewNote_Click(object sender, EventArgs e)
        {
            // Needs PreBillNote or UseNote. isClear makes the cancel path rebuild the template
            // without refilling typed values, and isEditing lets that path's guard pass, leaving a
            // blank note with the saved defaults.
            if (LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote))
            {
                isClear = true;
                isEditing = true;
                tsbCancel_Click(tsbCancel, null);
            }
        }

        private void toolStripButton1_MouseLeave(object sender, EventArgs e)
        {
            // The cursor goes back to default when the pointer leaves the right-aligned image
            // button.
            this.Cursor = Cursors.Default;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Process.Start hands the fixed address string to the shell, which opens it with the
            // default handler.
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void toolStripButton1_MouseEnter(object sender, EventArgs e)
        {
            // A hand cursor shows while the pointer is over the image button.
            this.Cursor = Cursors.Hand;
        }
    }
}
