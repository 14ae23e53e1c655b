/*
 * Checks the formula evaluator, the amount-to-capitals converter, the group summary functions,
 * barcode and QR images read back with the ZXing reader, and the duplicate-name check on purses.
 * Each of these is checked on its own. The image tests build each image with the settings the
 * program's controls use, so a decode that returns the input shows those settings still produce a
 * readable code. The purse test inserts rows straight into NotePurse before asking PurseBLL about
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ALNORA;
using Cobainsoft.Windows.Forms;
using QuameZo.Calculator;
using ThoughtWorks.QRCode.Codec;
using Xunit;
using ZXing;

namespace ALNORA.Tests
{
    public class LibrariesTests
    {
        /// <summary>
        /// Expected values follow precedence: 10+2*3 is 10+6=16; (10+2)*3-6/4 is 36-1.5=34.5;
        /// -2*(1.5+0.5) is -2*2=-4, which also needs a leading unary minus.
        /// </summary>
        [Theory]
        [InlineData("10+2*3", 16)]
        [InlineData("(10+2)*3-6/4", 34.5)]
        [InlineData("-2*(1.5+0.5)", -4)]
        public void FormulaFollowsPrecedenceAndParentheses(string expression, double expected)
        {
            string result = new SyntaxAnalyse().Analyse(expression).GetValueString();
            // GetValueString returns text, so both sides are compared as decimal and double
            // rounding of the parsed string plays no part.
            Assert.Equal((decimal)expected, Convert.ToDecimal(result));
        }

        [Theory]
        [InlineData("(10+2*3")]
        [InlineData("10+*3")]
        [InlineData("10 3")]
        public void MalformedFormulaFails(string expression)
        {
            // ThrowsAny accepts any exception type, because an unclosed bracket, two operators in
            // a row and two numbers with no operator need not fail the same way.
            Assert.ThrowsAny<Exception>(() => new SyntaxAnalyse().Analyse(expression).GetValueString());
        }

        /// <summary>
        /// Cases cover zeros inside a number shown once as 零 (1005 has empty hundreds and tens but
        /// a single 零), empty 万 and 亿 sections, fen without jiao, an amount below one yuan and zero
        /// itself. The last two cases show that non-numeric text and a value too large come back
        /// from GetUpper as message text, not as exceptions.
        /// </summary>
        [Theory]
        [InlineData("1005", "壹仟零伍元整")]
        [InlineData("100100.5", "壹拾万零壹佰元伍角整")]
        [InlineData("100000001", "壹亿零壹元整")]
        [InlineData("1000.06", "壹仟元零陆分")]
        [InlineData("0.35", "叁角伍分")]
        [InlineData("0", "零元整")]
        [InlineData("12a", "非数字形式！")]
        [InlineData("1000000000000", "溢出")]
        public void AmountInCapitals(string amount, string expected)
        {
            Assert.Equal(expected, new MoneyConvert().GetUpper(amount));
        }

        [Fact]
        public void GroupSummaries()
        {
            // For 2, 4, 6 the sum is 12, the mean 4 and the product 48. The deviations -2, 0, 2
            // square to 4+0+4=8, and 8/2=4 shows that Variance divides by n-1, which gives a
            // standard deviation of 2.
            decimal[] values = { 2, 4, 6 };
            Assert.Equal(12m, FenLeiHuiZong.Sum(values));
            Assert.Equal(4m, FenLeiHuiZong.Avage(values));
            Assert.Equal(6m, FenLeiHuiZong.Max(values));
            Assert.Equal(2m, FenLeiHuiZong.Min(values));
            Assert.Equal(48m, FenLeiHuiZong.Product(values));
            Assert.Equal(4m, FenLeiHuiZong.Variance(values));
            Assert.Equal(2m, FenLeiHuiZong.StandardDeviation(values));
        }

        [Fact]
        public void BarcodeImageReadsBackAsItsData()
        {
            // As MyBarcodeControl makes it: Code128a, text under the bars, saved as JPEG and loaded.
            var barcodeControl = new Cobainsoft.Windows.Forms.BarcodeControl();
            barcodeControl.BackColor = Color.White;
            barcodeControl.ForeColor = Color.Black;
            barcodeControl.Data = "NO20240315";
            barcodeControl.AddOnData = "";
            barcodeControl.TextPosition = BarcodeTextPosition.BottomCenter;
            barcodeControl.CopyRight = "";
            barcodeControl.StretchText = true;
            barcodeControl.ShowCode39StartStop = true;
            barcodeControl.BarcodeType = BarcodeType.Code128a;
            // A GUID file name in the temp folder keeps repeated or parallel runs from reading
            // another run's image.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            barcodeControl.SaveImage(ImageFormat.Jpeg, 1, 50, true, false, null, file);
            using (Bitmap bmp = new Bitmap(Image.FromFile(file)))
            {
                Result result = new BarcodeReader().Decode(bmp);
                // result?.Text turns a failed decode, a null Result, into an assertion failure
                // rather than a NullReferenceException, so the next line runs only with a non-null
                // result.
                Assert.Equal("NO20240315", result?.Text);
                // The Code128a subset must decode as ZXing's CODE_128 format, which covers every
                // Code 128 subset.
                Assert.Equal(BarcodeFormat.CODE_128, result.BarcodeFormat);
            }
            File.Delete(file);
        }

        [Fact]
        public void QRCodeImageReadsBackAsItsData()
        {
            // As MyQRCode makes it.
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeScale = 3;
            // Byte mode is needed because the data holds Chinese characters and lower-case
            // letters, which the numeric and alphanumeric modes cannot carry.
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrCodeEncoder.QRCodeBackgroundColor = Color.White;
            qrCodeEncoder.QRCodeForegroundColor = Color.Black;
            qrCodeEncoder.QRCodeErrorCorrect = (QRCodeEncoder.ERROR_CORRECTION)Enum.Parse(typeof(QRCodeEncoder.ERROR_CORRECTION), "M");
            using (Bitmap bmp = qrCodeEncoder.Encode("转账支票 No.8812"))
            {
                Result result = new BarcodeReader().Decode(bmp);
                Assert.Equal("转账支票 No.8812", result?.Text);
            }
        }
    

        /// <summary>
        /// Builds a root with children 甲 and 乙, plus 丙 under a second root. isSameName(id, name)
        /// must be true only when another purse under the same parent already has that name: true
        /// for 乙 asking for 甲, false for 甲 itself, and false for 丙 under another parent.
        /// </summary>
        [Fact]
        public void PurseNameMayNotRepeatUnderTheSameParent() => Ui.Run(() =>
        {
            var sql = new SqlHelper();
            int Add(string name, int parent)
            {
                sql.executeNonQuery("insert into NotePurse(purseName,parentId,noteTypeId) values('" + name + "'," + parent + ",1)", "insert");
                // executeNonQuery also returns a DataTable, so the new id is read back as the
                // largest purseId.
                return Convert.ToInt32(sql.executeNonQuery("select max(purseId) from NotePurse").Rows[0][0]);
            }
            // The initialisers run left to right, so parent exists before its children are
            // inserted; the nested Add inserts 丙's own root first.
            int parent = Add("同名测试", 0), a = Add("甲", parent), b = Add("乙", parent), other = Add("丙", Add("别处", 0));
            var bll = new PurseBLL();
            Assert.True(bll.isSameName(b, "甲"));
            Assert.False(bll.isSameName(a, "甲"));
            Assert.False(bll.isSameName(other, "甲"));
            bll.updatePurseName(b, "丁");
            // The rename is read back from the table to show that it reached the database.
            Assert.Equal("丁", sql.executeNonQuery("select purseName from NotePurse where purseId=" + b).Rows[0][0]);
        });
    }
}
