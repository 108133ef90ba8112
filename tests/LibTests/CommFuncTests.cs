using System;
using System.Windows.Forms;
using ControlLib;
using Xunit;

namespace Tests.LibTests
{
    public class CommFuncTests
    {
        [Fact]
        public void ConvertsDBNullAndBadTextToZeroOrEmpty()
        {
            Assert.Equal(0, CommFunc.ConvertDBNullToInt32(DBNull.Value));
            Assert.Equal(0, CommFunc.ConvertDBNullToInt32("abc"));
            Assert.Equal(12, CommFunc.ConvertDBNullToInt32(" 12 "));
            Assert.Equal(0m, CommFunc.ConvertDBNullToDecimal(DBNull.Value));
            Assert.Equal(0m, CommFunc.ConvertDBNullToDecimal("x1"));
            Assert.Equal(12.5m, CommFunc.ConvertDBNullToDecimal("12.5"));
            Assert.Equal("", CommFunc.ConvertDBNullToString(DBNull.Value));
            Assert.Equal("a", CommFunc.ConvertDBNullToString(" a "));
        }

        private static bool Refused(KeyPressEventHandler filter, string sText, char c)
        {
            TextBox box = new TextBox();
            box.Text = sText;
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            filter(box, e);
            return e.Handled;
        }

        [Fact]
        public void DecimalFilterTakesOneDecimalPoint()
        {
            Assert.False(Refused(CommFunc.decimalBox_KeyPress, "12", '.'));
            Assert.True(Refused(CommFunc.decimalBox_KeyPress, "1.2", '.'));
            Assert.False(Refused(CommFunc.textBox_KeyPress, "3", '.'));
            Assert.True(Refused(CommFunc.decimalBox_KeyPress, "12", 'a'));
            Assert.False(Refused(CommFunc.decimalBox_KeyPress, "12", '\b'));
            Assert.True(Refused(CommFunc.intBox_KeyPress, "12", '.'));
        }
    }
}
