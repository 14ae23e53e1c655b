/*
 * Checks that PointFConverter parses "x, y" text with or without a space after the comma,
 * including negatives, and that a point written to text and parsed back is unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using ALNORA.ControlPropery;
using Xunit;

namespace ALNORA.Tests
{
    public class PropertyTests
    {
        [Theory]
        [InlineData("12.5, 30", 12.5f, 30f)]
        [InlineData("-3,0.25", -3f, 0.25f)]
        public void PointFTextConvertsBothWays(string text, float x, float y)
        {
            TypeConverter converter = new PointFConverter();
            Assert.Equal(new PointF(x, y), converter.ConvertFromString(text));
            Assert.Equal(new PointF(x, y), converter.ConvertFromString(converter.ConvertToString(new PointF(x, y))));
        }
    }
}
