/*
 * Turns a designed bill template into a storable record and back again. SaveData walks the form's
 * top-level MyPanel and its child controls. For each one it appends a type name, size, location,
 * name and a property dictionary to five lists kept in step by index. It then binary-serializes a
 * 290×160 thumbnail and the whole object into the ModelIndex table. ReadBill calls ReadData to
 * load and deserialize a row, walks those same lists by index to rebuild a FrmContent with a
 * panel, a ruler and the recreated controls, and wires up the resize, click and paint handlers
 * kept here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using ALNORA;
using ALNORA.ControlPropery;
using ALNORA.Controls;
using ALNORATools;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Data.OleDb;
using ALNORA.Rights;
using DrawAllGraphics = ALNORA.DrawAllGraphics;
namespace ALNORATools
{
    /// <summary>
    /// BinaryFormatter needs this attribute to serialize the object itself; every field's runtime
    /// value, including each dictionary value, must also be serializable or Serialize throws inside
    /// SaveData's try block.
    /// </summary>
    [Serializable()]
    public class BrivavioRecordData
    {
        /// <summary>
        /// Static, so it is shared by every instance and every open template panel, and it is not
        /// written into the serialized blob; panel_Paint reads it once per matching paint and then
        /// resets it to false.
        /// </summary>
        public static bool isrefresh = false;

        /// <summary>
        /// Background image of the last MyPanel SaveData saw; it is both scaled into the thumbnail
        /// and serialized at full size with the object, and ReadBill puts it back as the panel
        /// background.
        /// </summary>
        public System.Drawing.Image img;
        /// <summary>
        /// Filled from the panel's Size by SaveData; ReadBill sizes the rebuilt panel from
        /// controlSizes instead.
        /// </summary>
        public System.Drawing.Size modalSize;
        /// <summary>
        /// Filled from the panel's Location by SaveData; ReadBill places the panel from
        /// controlPoints and then recentres it.
        /// </summary>
        public System.Drawing.Point modalPoint;
        /// <summary>
        /// One dictionary per captured control, at the same index as its entries in controlTypes,
        /// controlSizes, controlPoints and controlNames; field initializers run only for new, so a
        /// deserialized instance gets these lists straight from the stream.
        /// </summary>
        public List<Dictionary<string, object>> listDictionary = new List<Dictionary<string, object>>();
        /// <summary>
        /// Holds GetType().Name, the short type name without namespace, so ReadBill compares
        /// against strings such as "MyTextBox" and "DrawArea"; renaming a control class changes
        /// what gets stored here and ReadBill's string checks would no longer match it.
        /// </summary>
        public List<string> controlTypes = new List<string>();
        public List<Size> controlSizes = new List<Size>();
        public List<Point> controlPoints = new List<Point>();
        /// <summary>
        /// Saved names become the rebuilt controls' Name, which the relation lists and the
        /// Controls["..."] lookups depend on.
        /// </summary>
        public List<string> controlNames = new List<string>();
        /// <summary>
        /// Empty means no category has been chosen yet; SaveData's in-place path uses that to
        /// decide whether to show the category dialog.
        /// </summary>
        public String categoryName = "";
        /// <summary>
        /// Print offsets passed to SaveData and copied back by ReadBill; they travel only inside
        /// the serialized blob.
        /// </summary>
        public Decimal printX, printY;
        /// <summary>
        /// ReadBill copies this instance's Id, not the deserialized copy's, onto the new form as
        /// noteIdAsFrmcontent.
        /// </summary>
        public int Id;

        /// <summary>
        /// 存储紫色的模版
        /// </summary>
        /// <param name="frmContent"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SaveData(FrmContent frmContent,Decimal x,Decimal y)
        {
            // Set before serialization so the offsets are part of the blob written below.
            printX = x;
            printY = y;
            // Every list below is appended to and never cleared here, so each call adds to
            // whatever the instance already holds.
            Control.ControlCollection controls = frmContent.Controls;
            //获得坐标
            foreach (Control p in controls)
            {
                // Exact type test: a subclass of MyPanel is not captured, and its children are
                // skipped with it.
                if (p.GetType() == typeof(MyPanel))
                {
                    // With several top-level MyPanels, each one overwrites img, modalSize and
                    // modalPoint, so the last one wins, while all of them still add list entries.
                    img = p.BackgroundImage;
                    modalSize = p.Size;
                    modalPoint = p.Location;

                    controlTypes.Add(p.GetType().Name);
                    controlSizes.Add(p.Size);
                    controlPoints.Add(p.Location);
                    controlNames.Add(p.Name);

                    // Taken from the form so the category is serialized with the record; the
                    // in-place save path may update it again after the category dialog.
                    categoryName = frmContent.categoryName;
                    Dictionary<string, object> eachDictionary = new Dictionary<string, object>();
                    listDictionary.Add(eachDictionary);

                    // Only direct children are captured; controls nested inside a child control
                    // are not walked.
                    Control.ControlCollection subControls = p.Controls;
                    // Children are recorded in ControlCollection order, which is the z-order, and
                    // ReadBill recreates them in that same order.
                    for (int i = 0; i < subControls.Count; i++)
                    {
                        controlTypes.Add(subControls[i].GetType().Name);
                        controlSizes.Add(subControls[i].Size);
                        controlPoints.Add(subControls[i].Location);
                        controlNames.Add(subControls[i].Name);

                        // Every branch writes Chinese keys that ReadBill's switch statements match
                        // one for one. A key renamed on only one side is silently ignored when
                        // loading, because those switches have no default case, and the control
                        // keeps its constructor value.
                        if (subControls[i].GetType() == typeof(MyTextBox))
                        {
                            // Looked up again through the parent by name; the string indexer
                            // returns the first child with that name, so two children sharing a
                            // name would both record the first one's properties.
                            MyTextBox oneTextBox = (MyTextBox)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            // 名称 is stored, but ReadBill has no case for it and takes the name
                            // from controlNames instead; the same holds for every type below.
                            eachProperty.Add("名称", oneTextBox.Name);
                            eachProperty.Add("显示名", oneTextBox.displayName);
                            eachProperty.Add("字体", oneTextBox.Font);
                            eachProperty.Add("颜色", oneTextBox.ForeColor);
                            eachProperty.Add("Tab", oneTextBox.TabIndex);
                            eachProperty.Add("显示方式", oneTextBox.TextAlign);
                            // The list object itself is stored and serialized, so its element type
                            // (loaded back as List<TextBoxRelationProperty>) must be serializable.
                            eachProperty.Add("关联输入框名称", oneTextBox.listRelationNames);
                            eachProperty.Add("是否激活", oneTextBox.relationControlJiHuo);
                            eachProperty.Add("是否作为金额大写显示", oneTextBox.isMoneyUpper);
                            eachProperty.Add("是否作为下拉框控件", oneTextBox.relationComboBoxControl);
                            eachProperty.Add("是否作为金额控件", oneTextBox.relationMoneyControl);
                            eachProperty.Add("关联表", oneTextBox.tableName);
                            eachProperty.Add("关联列", oneTextBox.columnName);
                            //2010-02-24 新增
                            eachProperty.Add("是否关联小写金额", oneTextBox.relationLowerAmount);
                            eachProperty.Add("是否自由缩放字体", oneTextBox.fontZoon);
                            eachProperty.Add("是否千分位显示", oneTextBox.isMicrometerDisplay);
                            eachProperty.Add("是否显示默认符号", oneTextBox.isSelectDefaultSymbol);
                            eachProperty.Add("默认值", oneTextBox.defaultValue);
                            // Exactly one dictionary is appended per child, keeping
                            // listDictionary[i] aligned with controlTypes[i].
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyMonthCalendar))
                        {
                            // The date control keeps separate year, month and day text boxes whose
                            // widths are captured below.
                            MyMonthCalendar oneMonthCalender = (MyMonthCalendar)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", oneMonthCalender.Name);
                            eachProperty.Add("显示名", oneMonthCalender.DisplayName);
                            eachProperty.Add("关联日期框", oneMonthCalender.relationCalendarControl);
                            eachProperty.Add("是否大写", oneMonthCalender.isCalendarUpper);
                            // Requires child controls named tbYear, tbMonth and tbDay; if one is
                            // missing the indexer yields null and reading Width throws, ending the
                            // capture before anything is saved.
                            eachProperty.Add("年", oneMonthCalender.Controls["tbYear"].Width);
                            eachProperty.Add("月", oneMonthCalender.Controls["tbMonth"].Width);
                            eachProperty.Add("日", oneMonthCalender.Controls["tbDay"].Width);
                            eachProperty.Add("是否激活", oneMonthCalender.relationControlJiHuo);
                            // Saved from mmcFont and restored into mmcFont; the text box branch
                            // instead uses the standard Font property.
                            eachProperty.Add("字体", oneMonthCalender.mmcFont);
                            eachProperty.Add("三至九月份是否默认加零", oneMonthCalender.isAddZeroByMonth);
                            // Read from dateColor here but restored through dColor in ReadBill,
                            // and 是否自定义格式 is read from selfFormat but restored through
                            // ifSelfFormat.
                            eachProperty.Add("颜色", oneMonthCalender.dateColor);
                            //2010-02-24 新增
                            eachProperty.Add("是否自定义格式", oneMonthCalender.selfFormat);
                            eachProperty.Add("自定义格式字符串", oneMonthCalender.selfFormatString);
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyCheckBox))
                        {
                            MyCheckBox oneCheckBox = (MyCheckBox)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", oneCheckBox.Name);
                            eachProperty.Add("显示名", oneCheckBox.DisplayName);
                            // Relation entries for check boxes; ReadBill casts them back as
                            // List<CheckBoxRelationProperty>.
                            eachProperty.Add("关联检查框名称", oneCheckBox.listRelationNames);
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyMoney))
                        {
                            MyMoney oneMoney = (MyMoney)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", oneMoney.Name);
                            eachProperty.Add("显示名", oneMoney.DisplayName);
                            eachProperty.Add("关联金额控件名称", oneMoney.listRelationNames);
                            // Stored from Font under 关联字体 and restored into tbFont, not into Font.
                            eachProperty.Add("关联字体", oneMoney.Font);
                            eachProperty.Add("分割数", oneMoney.splitCount);
                            eachProperty.Add("汇总", oneMoney.HuiZongSummary);
                            eachProperty.Add("是否激活", oneMoney.controlJiHuo);
                            eachProperty.Add("是否大写汉字显示", oneMoney.isCapital);
                            eachProperty.Add("封口符", oneMoney.captialSymbol);
                            eachProperty.Add("是否使用封口符", oneMoney.isUseCaptialSymbol);
                            // 格式控制, 最小显示位 and 封口符 are restored with ToString, so any stored type
                            // loads as text.
                            eachProperty.Add("格式控制", oneMoney.FormatSplit);
                            //2010-02-24 新增
                            eachProperty.Add("是否千分位显示", oneMoney.isMicrometerDisplay);
                            eachProperty.Add("最小显示位", oneMoney.MinDisplayPosition);
                            eachProperty.Add("是否显示默认币别", oneMoney.isSelectDefaultSymbol);
                            eachProperty.Add("计算格式", oneMoney.caculateFormat);
                            eachProperty.Add("颜色", oneMoney.moneyColor);
                            // Alignment comes from the inner tbWriteMoney text box, and ReadBill
                            // writes it back to that same inner box.
                            eachProperty.Add("显示方式", oneMoney.tbWriteMoney.TextAlign);
                            // 小数位数 is unboxed with (int) when loading, so the stored value must
                            // stay an int.
                            eachProperty.Add("小数位数", oneMoney.moneyDigits);
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyPicture))
                        {
                            MyPicture onePicture = (MyPicture)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", onePicture.Name);
                            eachProperty.Add("显示名", onePicture.displayName);
                            // The picture's Image object itself goes into the dictionary, so the
                            // blob carries the full image.
                            eachProperty.Add("图片", onePicture.Image);
                            eachProperty.Add("图片显示边框", onePicture.BorderStyle);
                            eachProperty.Add("图片自适应格式", onePicture.SizeMode);
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(DrawAllGraphics.DrawArea))
                        {
                            DrawAllGraphics.DrawArea oneDrawArea = (DrawAllGraphics.DrawArea)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", oneDrawArea.Name);
                            // The whole GraphicsList object is serialized; ReadBill assigns it
                            // back wholesale in place of the list Initialize creates.
                            eachProperty.Add("线条集合", oneDrawArea.GraphicsList);
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyQRCode))
                        {
                            MyQRCode myQRCode = (MyQRCode)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", myQRCode.Name);
                            // These are settings of the QR encoder object inside MyQRCode;
                            // ReadBill restores them and then calls RefreshQRCode to redraw.
                            eachProperty.Add("二维码大小", myQRCode.qrCodeEncoder.QRCodeScale);
                            eachProperty.Add("二维码信息", myQRCode.qrCodeInfo);
                            eachProperty.Add("二维码编码", myQRCode.qrCodeEncoder.QRCodeEncodeMode);
                            eachProperty.Add("二维码容错级别", myQRCode.qrCodeEncoder.QRCodeErrorCorrect);
                            eachProperty.Add("二维码背景色", myQRCode.qrCodeEncoder.QRCodeBackgroundColor);
                            eachProperty.Add("二维码前景色", myQRCode.qrCodeEncoder.QRCodeForegroundColor);
                            // SizeMode is stored under 是否拉伸 and restored as a PictureBoxSizeMode.
                            eachProperty.Add("是否拉伸", myQRCode.SizeMode);
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyBarcodeControl))
                        {
                            MyBarcodeControl myBarcode = (MyBarcodeControl)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", myBarcode.Name);
                            // Settings of the inner barcodeControl; the two enum values are
                            // restored by casting to the barcode library's own enum types.
                            eachProperty.Add("一维码信息", myBarcode.barcodeControl.Data);
                            eachProperty.Add("一维码附加信息", myBarcode.barcodeControl.AddOnData);
                            eachProperty.Add("一维码标题", myBarcode.barcodeControl.CopyRight);
                            eachProperty.Add("是否拉伸数据", myBarcode.barcodeControl.StretchText);
                            eachProperty.Add("是否打星号", myBarcode.barcodeControl.ShowCode39StartStop);
                            eachProperty.Add("一维码信息位置", myBarcode.barcodeControl.TextPosition);
                            eachProperty.Add("一维码前景色", myBarcode.barcodeControl.ForeColor);
                            eachProperty.Add("一维码背景色", myBarcode.barcodeControl.BackColor);
                            eachProperty.Add("一维码类型", myBarcode.barcodeControl.BarcodeType);
                            eachProperty.Add("是否拉伸", myBarcode.SizeMode);                           
                            listDictionary.Add(eachProperty);
                        }
                        else if (subControls[i].GetType() == typeof(MyLabel))
                        {
                            MyLabel myLabel = (MyLabel)p.Controls[subControls[i].Name];
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            eachProperty.Add("名称", myLabel.Name);
                            eachProperty.Add("前景色", myLabel.ForeColor);
                            eachProperty.Add("背景色", myLabel.BackColor);
                            // Only colours and text are kept for labels; font and alignment are
                            // not captured.
                            eachProperty.Add("文本", myLabel.Text);                            
                            listDictionary.Add(eachProperty);
                        }
                        else
                        {
                            // Any other child type still gets an empty dictionary so the lists
                            // stay aligned, but ReadBill has no branch for it and does not
                            // recreate it.
                            Dictionary<string, object> eachProperty = new Dictionary<string, object>();
                            listDictionary.Add(eachProperty);
                        }
                    }
                }//if
            }//foreach

            //保存数据            
            try
            {
                // One helper and one command are used for the whole save; parameters are added,
                // executed and then cleared so the next statement starts with an empty collection.
                SqlHelper sh = new SqlHelper();
                // Save-as always inserts a new row under saveAsName after creating the note table;
                // it does not check whether that name already exists.
                if (frmContent.isSaveAs)
                {
                    SaveNoteSelectType.CreateNoteTable(frmContent, frmContent.categoryName, frmContent.saveAsName);
                    // OleDb binds parameters by position, not by name, so the Add calls below must
                    // follow the placeholder order in the SQL text: category, name, image, model.
                    string sql = "Insert into ModelIndex(ModelCategory,ModelName,ModelImage,Model) Values(@ModelCategory,@ModelName,@ModelImage,@Model)";
                    sh.cmd.Parameters.Add("@ModelCategory", OleDbType.VarChar);
                    sh.cmd.Parameters.Add("@ModelName", OleDbType.VarChar);
                    sh.cmd.Parameters.Add("@ModelImage", OleDbType.VarBinary);
                    sh.cmd.Parameters.Add("@Model", OleDbType.VarBinary);

                    sh.cmd.Parameters["@ModelCategory"].Value = frmContent.categoryName;
                    sh.cmd.Parameters["@ModelName"].Value = frmContent.saveAsName;
                    // img must be non-null, which holds only when a MyPanel was found; otherwise
                    // the Bitmap constructor throws and the catch at the end reports it.
                    MemoryStream stream = new MemoryStream();
                    BinaryFormatter bformatter = new BinaryFormatter();
                    // The thumbnail is a 290×160 copy, disposed right after it is serialized; only
                    // its bytes are kept.
                    using (Bitmap thumbnail = new Bitmap(img, new Size(290, 160))) bformatter.Serialize(stream, thumbnail);
                    // MemoryStream holds all its data, so one Read after rewinding to 0 copies
                    // every byte into the array.
                    byte[] bytes = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(bytes, 0, bytes.Length);
                    stream.Close();
                    sh.cmd.Parameters["@ModelImage"].Value = bytes;
                    stream = new MemoryStream();
                    bformatter = new BinaryFormatter();
                    // Serializes this instance, with its lists, dictionaries and full-size image,
                    // into the Model column.
                    bformatter.Serialize(stream, this);
                    bytes = new byte[stream.Length];
                    stream.Position = 0;
                    stream.Read(bytes, 0, bytes.Length);
                    stream.Close();
                    sh.cmd.Parameters["@Model"].Value = bytes;

                    // executeNonQuery with an SQL string and a second argument is used for
                    // commands; the one-argument overload used below returns a DataTable.
                    sh.executeNonQuery(sql, "insert");
                    //清除参数数组的值
                    sh.cmd.Parameters.Clear();
                }
                else//原地保存
                {
                    // An empty categoryName marks a record that was never saved with a category,
                    // so the selection dialog is shown modally with the form passed in.
                    if (categoryName == "")//这种情况下是新建
                    {
                        SaveNoteSelectType sns = new SaveNoteSelectType(frmContent);
                        sns.ShowDialog();                        
                    }//if
                    // Checked on the form, not on this object: if the dialog leaves
                    // frmContent.categoryName empty, the method returns before writing any row.
                    if (frmContent.categoryName == "")//没有选择类型
                    {
                        return;
                    }
                    // Copied again after the dialog so the serialized blob carries the category
                    // the user picked.
                    categoryName = frmContent.categoryName;
                    // Rows are matched by the form's Text; single quotes are doubled before
                    // splicing, so a title a'b is searched as 'a''b'.
                    string strsql = "select * from ModelIndex where ModelName='" + frmContent.Text.Replace("'", "''") + "'";
                    DataTable dt = sh.executeNonQuery(strsql);
                    // An existing row with that name is updated, otherwise a new one is inserted;
                    // renaming the form's Text therefore saves under a new row and leaves the old
                    // one.
                    if (dt.Rows.Count > 0)
                    {
                        // The WHERE placeholder comes last, so @ModelName is added last below to
                        // keep the positional binding right.
                        string sql = "update ModelIndex set ModelCategory=@ModelCategory,ModelImage=@ModelImage,Model=@Model where ModelName=@ModelName";
                        sh.cmd.Parameters.Add("@ModelCategory", OleDbType.VarChar);
                        sh.cmd.Parameters.Add("@ModelImage", OleDbType.VarBinary);
                        sh.cmd.Parameters.Add("@Model", OleDbType.VarBinary);
                        sh.cmd.Parameters.Add("@ModelName", OleDbType.VarChar);

                        sh.cmd.Parameters["@ModelCategory"].Value = frmContent.categoryName;
                        // The row key is the form's Text, the same value ReadBill assigns when it
                        // opens a template.
                        sh.cmd.Parameters["@ModelName"].Value = frmContent.Text;
                        MemoryStream stream = new MemoryStream();
                        BinaryFormatter bformatter = new BinaryFormatter();
                        using (Bitmap thumbnail = new Bitmap(img, new Size(290, 160))) bformatter.Serialize(stream, thumbnail);
                        byte[] bytes = new byte[stream.Length];
                        stream.Position = 0;
                        stream.Read(bytes, 0, bytes.Length);
                        stream.Close();
                        sh.cmd.Parameters["@ModelImage"].Value = bytes;
                        stream = new MemoryStream();
                        bformatter = new BinaryFormatter();
                        bformatter.Serialize(stream, this);
                        bytes = new byte[stream.Length];
                        stream.Position = 0;
                        stream.Read(bytes, 0, bytes.Length);
                        stream.Close();
                        sh.cmd.Parameters["@Model"].Value = bytes;

                        sh.executeNonQuery(sql, "update");
                        //清除参数数组的值
                        sh.cmd.Parameters.Clear();
                    }//if
                    else
                    {
                        // Same insert as the save-as path, except that the name is the form's Text
                        // and no note table is created.
                        string sql = "Insert into ModelIndex(ModelCategory,ModelName,ModelImage,Model) Values(@ModelCategory,@ModelName,@ModelImage,@Model)";
                        sh.cmd.Parameters.Add("@ModelCategory", OleDbType.VarChar);
                        sh.cmd.Parameters.Add("@ModelName", OleDbType.VarChar);
                        sh.cmd.Parameters.Add("@ModelImage", OleDbType.VarBinary);
                        sh.cmd.Parameters.Add("@Model", OleDbType.VarBinary);

                        sh.cmd.Parameters["@ModelCategory"].Value = frmContent.categoryName;
                        sh.cmd.Parameters["@ModelName"].Value = frmContent.Text;
                        MemoryStream stream = new MemoryStream();
                        BinaryFormatter bformatter = new BinaryFormatter();
                        using (Bitmap thumbnail = new Bitmap(img, new Size(290, 160))) bformatter.Serialize(stream, thumbnail);
                        byte[] bytes = new byte[stream.Length];
                        stream.Position = 0;
                        stream.Read(bytes, 0, bytes.Length);
                        stream.Close();
                        sh.cmd.Parameters["@ModelImage"].Value = bytes;
                        stream = new MemoryStream();
                        bformatter = new BinaryFormatter();
                        bformatter.Serialize(stream, this);
                        bytes = new byte[stream.Length];
                        stream.Position = 0;
                        stream.Read(bytes, 0, bytes.Length);
                        stream.Close();
                        sh.cmd.Parameters["@Model"].Value = bytes;

                        sh.executeNonQuery(sql, "insert");
                        //清除参数数组的值
                        sh.cmd.Parameters.Clear();
                    }//else
                }//else
            }//try
            catch (Exception ex)
            {
                // Any failure in the database or serialization steps is shown to the user and
                // swallowed, so the caller gets no exception and no result.
                MessageBox.Show("保存数据时出错了，错误：" + ex.Message, "提示");
            }//catch
        }//保存

        /// <summary>
        /// 读取模版并生成窗口
        /// </summary>
        /// <param name="fileName"></param>
        public FrmContent ReadBill(String fileName, FrmProperty fp, FrmPrintProperty fpp, FrmPanelProperty fpPanel)
        {
            // The deserialized copy drives the rebuild; this instance keeps only the print offsets
            // copied below, and its own lists are left as they are.
            BrivavioRecordData data = BrivavioRecordData.ReadData(fileName);
            printX = data.printX;
            printY = data.printY;
            // A new form is built for every call, tied to the three property windows the caller
            // passes in.
            FrmContent frmContent = new FrmContent();
            frmContent.frmProperty = fp;
            frmContent.frmPrintProperty = fpp;
            frmContent.frmPanelProperty = fpPanel;
            frmContent.noteIdAsFrmcontent = Id;
            frmContent.categoryName = data.categoryName;//2010-03-26 暂时加的，以防需要使用栏目名称的情况
            // Built before the loop and bound to the panel property window's grid; it stays hidden
            // until every control has been added.
            MyPanel panel = new MyPanel(fpPanel.propertyGrid1);

                //2010-02-24 需求改写，金额控件重写，金额控件进行改写
                TextBoxFileNameConverter.fc = frmContent;
                // These static fc fields point at the newly opened form, so each ReadBill call
                // replaces the form the previous call set.
                CalendarFileNameConverter.fc = frmContent;
                CheckBoxFileNameConverter.fc = frmContent;
                MoneyFileNameConverter.fc = frmContent;
                FormCaculate.fc = frmContent;
                // Giving the form the record name means a later in-place SaveData finds and
                // updates this same row.
                frmContent.Text = fileName;
                // The outer loop only looks for MyPanel entries; each one it finds runs the full
                // inner pass from index 0 over all entries.
                for (int i = 0; i < data.controlTypes.Count; i++)
                {
                    if (data.controlTypes[i].ToString() == "MyPanel")
                    {
                        // The background comes from the deserialized data's img, and the size and
                        // location from the panel's own list slot.
                        panel.BackgroundImage = data.img;
                        panel.Name = "Panel";
                        panel.Size = data.controlSizes[i];
                        panel.Location = data.controlPoints[i];
                        // Clicks on blank panel area go to panel_Click.
                        panel.Click += new EventHandler(panel_Click);
                        panel.Visible = false;
                        frmContent.Controls.Add(panel);
                        // Size minus Size subtracts each dimension, so a 1000×700 form with a
                        // 1000×25 tool strip gets a minimum scroll area of 0×675.
                        frmContent.AutoScrollMinSize = frmContent.Size - frmContent.toolStripVisible.Size;
                        frmContent.Resize += new EventHandler(frmContent_Resize);
                        // Initial centring uses the full form height, for example (800 − 600) / 2
                        // = 100; the resize handler later also allows for the tool strip.
                        frmContent.Controls["Panel"].Top = (frmContent.Height - ((MyPanel)frmContent.Controls["Panel"]).Height) / 2;
                        frmContent.Controls["Panel"].Left = (frmContent.Width - ((MyPanel)frmContent.Controls["Panel"]).Width) / 2;

                        // The ruler is 30 pixels wider and taller than the panel and shares its
                        // location; with the panel brought to the front, the ruler shows as a
                        // 30-pixel band on the right and bottom.
                        RulerControl rulerControl = new RulerControl(panel.Width, panel.Height);
                        // The name "Ruler" is looked up by frmContent_Resize, which moves it
                        // together with the panel.
                        rulerControl.Name = "Ruler";
                        rulerControl.Width = panel.Width + 30;
                        rulerControl.Height = panel.Height + 30;
                        rulerControl.Location = panel.Location;
                        frmContent.Controls.Add(rulerControl);
                        rulerControl.Visible = false;
                        panel.BringToFront();
                        // panel_Paint draws guide lines for a text box being moved.
                        panel.Paint += new PaintEventHandler(panel_Paint);

                        // Maximum is count − 1 because Value is set to each index j starting at 0,
                        // for example 12 entries give a range of 0 to 11.
                        frmContent.progressBar.Maximum = data.controlTypes.Count - 1;
                        // Centred on the form while loading and brought to the front; it is hidden
                        // again once loading ends.
                        frmContent.progressBar.Location = new Point((frmContent.Width - frmContent.progressBar.Width) / 2, (frmContent.Height - frmContent.progressBar.Height) / 2);
                        frmContent.progressBar.Visible = true;
                        frmContent.progressBar.BringToFront();
                        
                        // Walks every entry, including the MyPanel entry itself, which matches no
                        // branch below and is passed over.
                        for (int j = 0; j < data.controlTypes.Count; j++)
                        {
                            frmContent.progressBar.Value = j;
                            // Each branch creates the control, applies the saved dictionary, then
                            // sets name, size and location from the parallel lists and adds it to
                            // the panel.
                            if (data.controlTypes[j] == "MyTextBox")
                            {
                                MyTextBox oneTextBox = new MyTextBox(fp.propertyGrid);
                                oneTextBox.Name = data.controlNames[j];
                                // Keys with no case are ignored and missing keys leave constructor
                                // defaults, so a dictionary that lacks a newer key still loads.
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "显示名":
                                            oneTextBox.displayName = (string)eachProperty.Value;
                                            break;
                                        case "字体":
                                            oneTextBox.Font = (Font)eachProperty.Value;
                                            break;
                                        case "颜色":
                                            oneTextBox.ForeColor = (Color)eachProperty.Value;
                                            break;
                                        case "Tab":
                                            // (int) unboxing needs the stored value to be exactly
                                            // an int; other branches use Convert for numbers,
                                            // which accepts any convertible type.
                                            oneTextBox.TabIndex = (int)eachProperty.Value;
                                            break;
                                        case "显示方式":
                                            oneTextBox.TextAlign = (HorizontalAlignment)eachProperty.Value;
                                            break;
                                        case "关联输入框名称":
                                            // Relations are only stored here; they are activated
                                            // in the pass after all controls exist, when
                                            // relationControlJiHuo is set to true.
                                            oneTextBox.listRelationNames = (List<TextBoxRelationProperty>)eachProperty.Value;//使用change事件关联
                                            break;
                                        case "是否作为下拉框控件":
                                            oneTextBox.relationComboBoxControl = (bool)eachProperty.Value;
                                            break;
                                        case "是否作为金额大写显示":
                                            oneTextBox.isMoneyUpper = (bool)eachProperty.Value;//是否作为金额大写显示
                                            break;
                                        case "是否激活":
                                            oneTextBox.relationControlJiHuo = (bool)eachProperty.Value;
                                            break;
                                        case "是否作为金额控件":
                                            oneTextBox.relationMoneyControl = (bool)eachProperty.Value;
                                            break;
                                        case "关联表":
                                            oneTextBox.tableName = (String)eachProperty.Value;
                                            break;
                                        case "关联列":
                                            oneTextBox.columnName = (String)eachProperty.Value;
                                            break;
                                        //2010-02-24 新增
                                        case "是否关联小写金额":
                                            oneTextBox.relationLowerAmount = (String)eachProperty.Value;
                                            break;
                                        case "是否自由缩放字体":
                                            oneTextBox.fontZoon = (Boolean)eachProperty.Value;
                                            break;
                                        case "是否千分位显示":
                                            oneTextBox.isMicrometerDisplay = (Boolean)eachProperty.Value;
                                            break;
                                        case "是否显示默认符号":
                                            oneTextBox.isSelectDefaultSymbol = (Boolean)eachProperty.Value;
                                            break;
                                        case "默认值":
                                            // Restored with ToString, so the default value always
                                            // ends up as a string.
                                            oneTextBox.defaultValue = eachProperty.Value.ToString();
                                            break;

                                    }//switch
                                }//foreach
                                // Size and location are applied after the properties, so the
                                // resize call below works on the final size.
                                oneTextBox.Size = data.controlSizes[j];
                                oneTextBox.Location = data.controlPoints[j];
                                // Must come after 字体 has been applied and before MyTextBox_Resize
                                // runs on the next line, so the recorded size is the saved font's.
                                oneTextBox.originalFontSize = oneTextBox.Font.Size;//2010-02-20 新增,为了实现用户要求的缩放字体后保存调用之时依然应用原版的字体大小

                                // The resize handler is called directly, with null event args, so
                                // size-dependent layout is applied once even if no resize event
                                // fires.
                                oneTextBox.MyTextBox_Resize(oneTextBox, null);
                                // The text is filled from defaultValue, whether or not a 默认值 key
                                // was stored.
                                oneTextBox.Text = oneTextBox.defaultValue;
                                panel.Controls.Add(oneTextBox);
                                // After this, editing is enabled only for a user whose static
                                // userRight grants UseNote or PreBillNote; the same test is
                                // applied to date, check box and money controls.
                                oneTextBox.BringToFront();
                                //2011-10-5 修改为先行判断是否有权限
                                oneTextBox.Enabled = LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote);
                            }//if
                            else if (data.controlTypes[j] == "MyMonthCalendar")
                            {
                                // Each date control gets its own hidden MonthCalendar, added to
                                // the form rather than the panel and limited to a single date.
                                MyMonthCalendar oneMonthCalender = new MyMonthCalendar(fp.propertyGrid);
                                MonthCalendar oneMonthCanlendar = new MonthCalendar();
                                oneMonthCanlendar.Visible = false;
                                oneMonthCanlendar.MaxSelectionCount = 1;
                                frmContent.Controls.Add(oneMonthCanlendar);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "显示名":
                                            oneMonthCalender.DisplayName = (string)eachProperty.Value;
                                            break;
                                        case "关联日期框":
                                            oneMonthCalender.relationCalendarControl = (string)eachProperty.Value;
                                            break;
                                        case "是否大写":
                                            oneMonthCalender.isCalendarUpper = (bool)eachProperty.Value;
                                            break;
                                        // Year, month and day widths are set on the inner text
                                        // boxes by name, matching what SaveData captured.
                                        case "年":
                                            (oneMonthCalender.Controls["tbYear"] as TextBox).Width = Convert.ToInt32(eachProperty.Value);
                                            break;
                                        case "月":
                                            (oneMonthCalender.Controls["tbMonth"] as TextBox).Width = Convert.ToInt32(eachProperty.Value);
                                            break;
                                        case "日":
                                            (oneMonthCalender.Controls["tbDay"] as TextBox).Width = Convert.ToInt32(eachProperty.Value);
                                            break;
                                        case "是否激活":
                                            // Convert.ToBoolean is used here while other branches
                                            // cast with (bool); both accept a stored bool.
                                            oneMonthCalender.relationControlJiHuo = Convert.ToBoolean(eachProperty.Value);
                                            break;
                                        case "字体":
                                            oneMonthCalender.mmcFont = (Font)eachProperty.Value;
                                            break;
                                        case "三至九月份是否默认加零":
                                            oneMonthCalender.isAddZeroByMonth = (Boolean)eachProperty.Value;
                                            break;

                                        case "颜色":
                                            // Restored through dColor, although SaveData captured
                                            // dateColor.
                                            oneMonthCalender.dColor = (Color)eachProperty.Value;
                                            break;

                                        //2010-02-24 新增
                                        case "是否自定义格式":
                                            oneMonthCalender.ifSelfFormat = (Boolean)eachProperty.Value;
                                            break;
                                        case "自定义格式字符串":
                                            oneMonthCalender.selfFormatString = eachProperty.Value.ToString();
                                            break;

                                    }//switch
                                }//foreach
                                // Name, size and location are set after the property loop here;
                                // nothing in the loop depends on them.
                                oneMonthCalender.Name = data.controlNames[j];
                                oneMonthCalender.Size = data.controlSizes[j];
                                oneMonthCalender.Location = data.controlPoints[j];
                                // Links the hidden calendar to its date control and wires its
                                // selection and mouse events to that control's handlers.
                                oneMonthCalender.monthCanlendar = oneMonthCanlendar;
                                oneMonthCanlendar.DateSelected += new DateRangeEventHandler(oneMonthCalender.monthCanlendar_DateSelected);
                                oneMonthCanlendar.MouseEnter += new EventHandler(oneMonthCalender.monthCanlendar_MouseEnter);
                                oneMonthCanlendar.MouseLeave += new EventHandler(oneMonthCalender.monthCanlendar_MouseLeave);

                                panel.Controls.Add(oneMonthCalender);
                                oneMonthCalender.BringToFront();
                                //2011-10-5 修改为先行判断是否有权限
                                oneMonthCalender.Enabled = LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote);
                            }
                            else if (data.controlTypes[j] == "MyCheckBox")
                            {
                                // Check boxes restore only their display name and relation list.
                                MyCheckBox oneCheckBox = new MyCheckBox(fp.propertyGrid);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "显示名":
                                            oneCheckBox.DisplayName = (string)eachProperty.Value;
                                            break;
                                        case "关联检查框名称":
                                            oneCheckBox.listRelationNames = (List<CheckBoxRelationProperty>)eachProperty.Value;//相关联的控件
                                            break;
                                    }//switch
                                }//foreach

                                oneCheckBox.Name = data.controlNames[j];
                                oneCheckBox.Size = data.controlSizes[j];
                                oneCheckBox.Location = data.controlPoints[j];
                                panel.Controls.Add(oneCheckBox);
                                oneCheckBox.BringToFront();
                                //2011-10-5 修改为先行判断是否有权限
                                oneCheckBox.Enabled = LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote);
                            }
                            else if (data.controlTypes[j] == "MyMoney")
                            {
                                // Money controls are bound to the same property grid as the other
                                // editable fields.
                                MyMoney oneMoney = new MyMoney(fp.propertyGrid);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "显示名":
                                            oneMoney.DisplayName = (string)eachProperty.Value;
                                            break;
                                        case "关联金额控件名称":
                                            oneMoney.listRelationNames = (List<MoneyRelationProperty>)eachProperty.Value;//相关联的控件
                                            break;
                                        case "关联字体":
                                            // The font saved from Font is applied to tbFont.
                                            oneMoney.tbFont = (Font)eachProperty.Value;
                                            break;
                                        case "分割数":
                                            // Convert.ToInt32 accepts the stored split count in
                                            // any numeric type.
                                            oneMoney.splitCount = Convert.ToInt32(eachProperty.Value);
                                            break;
                                        case "汇总":
                                            oneMoney.HuiZongSummary = eachProperty.Value.ToString();
                                            break;
                                        case "是否激活":
                                            oneMoney.controlJiHuo = (bool)eachProperty.Value;
                                            break;
                                        case "是否大写汉字显示":
                                            oneMoney.isCapital = (bool)eachProperty.Value;
                                            break;
                                        case "封口符":
                                            oneMoney.captialSymbol = eachProperty.Value.ToString();
                                            break;
                                        case "是否使用封口符":
                                            oneMoney.isUseCaptialSymbol = (bool)eachProperty.Value;
                                            break;
                                        case "格式控制":
                                            oneMoney.FormatSplit = eachProperty.Value.ToString();
                                            break;
                                        //2010-02-24 新增
                                        case "是否千分位显示":
                                            oneMoney.isMicrometerDisplay = (Boolean)eachProperty.Value;
                                            break;
                                        case "最小显示位":
                                            oneMoney.MinDisplayPosition = eachProperty.Value.ToString();
                                            break;
                                        case "是否显示默认币别":
                                            oneMoney.isSelectDefaultSymbol = (Boolean)eachProperty.Value;
                                            break;
                                        case "计算格式":
                                            oneMoney.caculateFormat = (String)eachProperty.Value;
                                            break;
                                        case "颜色":
                                            oneMoney.moneyColor = (Color)eachProperty.Value;
                                            break;
                                        case "显示方式":
                                            // Alignment goes back to the inner tbWriteMoney text
                                            // box, mirroring how it was saved.
                                            oneMoney.tbWriteMoney.TextAlign = (HorizontalAlignment)eachProperty.Value;
                                            break;
                                        case "小数位数":
                                            oneMoney.moneyDigits = (int)eachProperty.Value;
                                            break;
                                    }//switch
                                }//foreach
                                oneMoney.Name = data.controlNames[j];
                                oneMoney.Size = data.controlSizes[j];
                                oneMoney.Location = data.controlPoints[j];
                                panel.Controls.Add(oneMoney);
                                oneMoney.BringToFront();
                                //2011-10-5 修改为先行判断是否有权限
                                oneMoney.Enabled = LongExtend.HasRights(BrivavioProject.userRight, ERights.UseNote) || LongExtend.HasRights(BrivavioProject.userRight, ERights.PreBillNote);
                            }
                            else if (data.controlTypes[j] == "MyPicture")
                            {
                                // Pictures, drawing areas, QR codes, barcodes and labels get no
                                // rights-based Enabled setting.
                                MyPicture myPicture = new MyPicture(fp.propertyGrid);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "显示名":
                                            myPicture.displayName = (string)eachProperty.Value;
                                            break;
                                        case "图片":
                                            myPicture.Image = (Image)eachProperty.Value;
                                            break;
                                        case "图片显示边框":
                                            myPicture.BorderStyle = (BorderStyle)eachProperty.Value;
                                            break;
                                        case "图片自适应格式":
                                            myPicture.SizeMode = (PictureBoxSizeMode)eachProperty.Value;
                                            break;
                                    }//switch
                                }//foreach
                                myPicture.Name = data.controlNames[j];
                                myPicture.Size = data.controlSizes[j];
                                myPicture.Location = data.controlPoints[j];
                                panel.Controls.Add(myPicture);
                                myPicture.BringToFront();
                            }
                            else if (data.controlTypes[j] == "DrawArea")
                            {
                                // Initialize runs before the saved GraphicsList replaces the
                                // area's list; the area is disabled so it takes no mouse input.
                                DrawAllGraphics.DrawArea oneDrawArea = new DrawAllGraphics.DrawArea();
                                oneDrawArea.Initialize();
                                oneDrawArea.Enabled = false;

                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "线条集合":
                                            oneDrawArea.GraphicsList = (DrawAllGraphics.GraphicsList)eachProperty.Value;
                                            break;

                                    }//switch
                                }//foreach
                                oneDrawArea.Name = data.controlNames[j];
                                oneDrawArea.Size = data.controlSizes[j];
                                oneDrawArea.Location = data.controlPoints[j];
                                panel.Controls.Add(oneDrawArea);
                                // Sent to the back so the drawn lines sit behind every field on
                                // the panel.
                                oneDrawArea.SendToBack();
                            }
                            else if (data.controlTypes[j] == "MyQRCode")
                            {
                                // The encoder settings are restored first and the code is drawn
                                // only after the control has been added.
                                MyQRCode myQRCode = new MyQRCode(fp.propertyGrid);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "二维码大小":
                                            myQRCode.qrCodeEncoder.QRCodeScale = (int)eachProperty.Value;
                                            break;
                                        case "二维码信息":
                                            myQRCode.qrCodeInfo = eachProperty.Value.ToString();
                                            break;
                                        case "二维码编码":
                                            // The stored encode mode and error-correction values
                                            // are cast back to the QR library's enum types.
                                            myQRCode.qrCodeEncoder.QRCodeEncodeMode = (ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE)eachProperty.Value;
                                            break;
                                        case "二维码容错级别":
                                            myQRCode.qrCodeEncoder.QRCodeErrorCorrect = (ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION)eachProperty.Value;
                                            break;
                                        case "二维码背景色":
                                            myQRCode.qrCodeEncoder.QRCodeBackgroundColor = (Color)eachProperty.Value;
                                            break;
                                        case "二维码前景色":
                                            myQRCode.qrCodeEncoder.QRCodeForegroundColor = (Color)eachProperty.Value;
                                            break;
                                        case "是否拉伸":
                                            myQRCode.SizeMode = (PictureBoxSizeMode)eachProperty.Value;
                                            break;

                                    }//switch
                                }//foreach
                                myQRCode.Name = data.controlNames[j];
                                myQRCode.Size = data.controlSizes[j];
                                myQRCode.Location = data.controlPoints[j];
                                panel.Controls.Add(myQRCode);
                                // Redraws the QR image from the restored text and encoder
                                // settings.
                                myQRCode.RefreshQRCode();
                                myQRCode.BringToFront();
                            }
                            else if (data.controlTypes[j] == "MyBarcodeControl")
                            {
                                MyBarcodeControl myBarcode = new MyBarcodeControl(fp.propertyGrid);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "一维码信息":
                                            myBarcode.barcodeControl.Data = eachProperty.Value.ToString();
                                            break;
                                        case "一维码附加信息":
                                            myBarcode.barcodeControl.AddOnData = eachProperty.Value.ToString();
                                            break;
                                        case "一维码标题":
                                            myBarcode.barcodeControl.CopyRight = eachProperty.Value.ToString();
                                            break;
                                        case "是否拉伸数据":
                                            myBarcode.barcodeControl.StretchText = (bool)eachProperty.Value;
                                            break;
                                        case "是否打星号":
                                            myBarcode.barcodeControl.ShowCode39StartStop = (bool)eachProperty.Value;
                                            break;
                                        case "一维码信息位置":
                                            // The stored text position and barcode type are cast
                                            // back to the barcode library's enum types.
                                            myBarcode.barcodeControl.TextPosition = (Cobainsoft.Windows.Forms.BarcodeTextPosition)eachProperty.Value;
                                            break;
                                        case "一维码前景色":
                                            myBarcode.barcodeControl.ForeColor = (Color)eachProperty.Value;
                                            break;
                                        case "一维码背景色":
                                            myBarcode.barcodeControl.BackColor = (Color)eachProperty.Value;
                                            break;
                                        case "一维码类型":
                                            myBarcode.barcodeControl.BarcodeType = (Cobainsoft.Windows.Forms.BarcodeType)eachProperty.Value;
                                            break;
                                        case "是否拉伸":
                                            myBarcode.SizeMode = (PictureBoxSizeMode)eachProperty.Value;
                                            break;
                                    }//switch
                                }//foreach
                                // The barcode is placed and drawn once, after all its saved properties are set.
                                myBarcode.Name = data.controlNames[j];
                                myBarcode.Size = data.controlSizes[j];
                                myBarcode.Location = data.controlPoints[j];
                                panel.Controls.Add(myBarcode);
                                myBarcode.Refreshbarcode();
                                myBarcode.BringToFront();
                            }
                            else if (data.controlTypes[j] == "MyLabel")
                            {
                                // Labels take colours and text only; Name, Size and Location come
                                // from the parallel lists.
                                MyLabel myLabel = new MyLabel(fp.propertyGrid);
                                foreach (KeyValuePair<string, object> eachProperty in data.listDictionary[j])
                                {
                                    switch (eachProperty.Key)
                                    {
                                        case "前景色":
                                            myLabel.ForeColor = (Color)eachProperty.Value;
                                            break;
                                        case "背景色":
                                            myLabel.BackColor = (Color)eachProperty.Value;
                                            break;
                                        case "文本":
                                            myLabel.Text = eachProperty.Value.ToString();
                                            break;
                                    }//switch
                                }
                                myLabel.Name = data.controlNames[j];
                                myLabel.Size = data.controlSizes[j];
                                myLabel.Location = data.controlPoints[j];
                                panel.Controls.Add(myLabel);
                                myLabel.BringToFront();
                            }
                        }//for
                        // Runs only after the inner loop has added every control, so relation
                        // lookups by name can find their sibling controls.
                        foreach (Control eachControl in panel.Controls)//遍历一次容器中的控件，激活他们之间的关联,需要在控件加载完毕之后进行
                        {
                            //关联
                            if (eachControl.GetType() == typeof(MyTextBox))
                            {
                                ((MyTextBox)eachControl).relationControlJiHuo = true;//关联
                                //2010-03-09 隐藏控制
                                if (((MyTextBox)eachControl).relationMoneyControl == true)
                                {
                                    eachControl.Hide();//如果是大写的则不显示
                                }
                            }
                            // Date and money controls also get relationControlJiHuo set to true,
                            // once all controls are in place.
                            if (eachControl.GetType() == typeof(MyMonthCalendar))
                            {
                                ((MyMonthCalendar)eachControl).relationControlJiHuo = true;
                            }
                            if (eachControl.GetType() == typeof(MyMoney))
                            {
                                ((MyMoney)eachControl).relationControlJiHuo = true;
                            }

                            // The text box settings restore TabIndex from 'Tab'; the other control
                            // types keep their constructor TabIndex.
                            if (eachControl.TabIndex == 1)//TabIndex为1的表示第一位可编辑的Focus控件
                            {
                                eachControl.Focus();
                            }
                        }
                    }//if
                }//for
                // The progress bar is hidden and the panel shown only here, so the controls appear
                // together once loading is complete.
                frmContent.progressBar.Visible = false;
                panel.Visible = true;
            return frmContent;//返回打开的窗口
        }//打开
        /// <summary>
        /// Wired to the rebuilt panel in ReadBill; it asks the clicked panel to take focus.
        /// </summary>
        void panel_Click(object sender, EventArgs e)
        {
            (sender as Panel).Focus();
        }
        /// <summary>
        /// Keeps the panel centred in the area below the tool strip and moves the ruler with it; it
        /// needs controls named "Panel" and "Ruler" on the form.
        /// </summary>
        void frmContent_Resize(object sender, EventArgs e)
        {
            // Example: a form height of 800, a 25-pixel strip and a 600-pixel panel leave 175
            // pixels, so Top = 175 / 2 + 25 = 87 + 25 = 112 with integer division.
            if (((FrmContent)sender).Height - ((FrmContent)sender).toolStripVisible.Height - ((MyPanel)((FrmContent)sender).Controls["Panel"]).Height > 0)
            {
                ((FrmContent)sender).Controls["Panel"].Top = (((FrmContent)sender).Height - ((FrmContent)sender).toolStripVisible.Height - ((MyPanel)((FrmContent)sender).Controls["Panel"]).Height) / 2 + ((FrmContent)sender).toolStripVisible.Height;
            }
            else
            {
                ((FrmContent)sender).Controls["Panel"].Top = ((FrmContent)sender).toolStripVisible.Height + 10;
            }
            // Example: a width of 1000 and an 800-pixel panel give Left = 100; when the panel is
            // not narrower than the form, it is pinned 10 pixels from the left edge.
            if (((FrmContent)sender).Width - ((MyPanel)((FrmContent)sender).Controls["Panel"]).Width > 0)
            {
                ((FrmContent)sender).Controls["Panel"].Left = (((FrmContent)sender).Width - ((MyPanel)((FrmContent)sender).Controls["Panel"]).Width) / 2;
            }
            else
            {
                ((FrmContent)sender).Controls["Panel"].Left = 10;
            }
            ((FrmContent)sender).Controls["Ruler"].Location = ((FrmContent)sender).Controls["Panel"].Location;
        }
        /// <summary>
        /// Loads a record by its ModelName and returns the deserialized object; ReadBill is its
        /// caller in this code.
        /// </summary>
        public static BrivavioRecordData ReadData(string fileName)
        {
            SqlHelper sh = new SqlHelper();
            // A null name is treated as empty, and single quotes are doubled before the name is
            // spliced into the query.
            string strsql = "select * from ModelIndex where ModelName='" + (fileName ?? "").Replace("'", "''") + "'";
            DataTable dt = sh.executeNonQuery(strsql);

            // Only the first matching row is used; with no match, Rows[0] throws, because nothing
            // here checks the row count.
            MemoryStream stream = new MemoryStream((byte[])dt.Rows[0]["Model"]);
            BinaryFormatter bformatter = new BinaryFormatter();
            // A template is built only from the types a saved template holds; any other type in
            // the stored blob makes Deserialize throw.
            bformatter.Binder = new SystemSettingBinder("ALNORATools", "ALNORA.ControlPropery", "ALNORA.DrawAllGraphics");
            // The cast needs the stream's root object to be a BrivavioRecordData.
            return (BrivavioRecordData)bformatter.Deserialize(stream);
        }

        /// <summary>
        /// Used for new instances; deserialization does not run this constructor or the field
        /// initializers.
        /// </summary>
        public BrivavioRecordData()
        {
        }

        /// <summary>
        /// Draws a red cross-hair across the panel through the top-left corner of any focused
        /// MyTextBox whose UserControlMove is set.
        /// </summary>
        void panel_Paint(object sender, PaintEventArgs e)
        {
            // The cross-hair is drawn straight onto the panel's paint Graphics.
            Graphics g = e.Graphics;
            //获得所有控件，画线，获得选中项
            foreach (Control control in ((MyPanel)sender).Controls)
            {
                if (control.GetType() == typeof(MyTextBox) && ((MyTextBox)control).UserControlMove && ((MyTextBox)control).Focused)
                {
                    // The horizontal line runs the full panel width at the control's Y position.
                    g.DrawLine(Pens.Red, new Point(0, control.Location.Y), new Point(((MyPanel)sender).Width, control.Location.Y));
                    // The vertical line runs the full panel height at the control's X position.
                    g.DrawLine(Pens.Red, new Point(control.Location.X, 0), new Point(control.Location.X, ((MyPanel)sender).Height));
                    // Invalidate inside Paint queues one more repaint of the panel; resetting the
                    // flag right after keeps that from looping.
                    if (isrefresh)
                    {
                        ((MyPanel)sender).Invalidate();
                    }
                    // Reset whenever a matching text box is painted, even when the flag was
                    // already false.
                    isrefresh = false;
                }
            }
        }
    }
}
