using System;
using System.Collections.Generic;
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

        [Fact]
        public void DateChecksRefuseAYearAndMonthAndTheFirstKeyOfAnEmptyBox()
        {
            Assert.True(CommFunc.IsDate("2024-05-31"));
            Assert.False(CommFunc.IsDate("2024-05"));
            string sDate;
            Assert.True(CommFunc.GetDateString('2', "1024-05-31", 0, out sDate));
            Assert.False(CommFunc.GetDateString('2', "", 0, out sDate));
        }

        [Fact]
        public void ARepeatingDecimalBecomesAFractionOfSevenPlaces()
        {
            Assert.Equal("4/5", CommFunc.ConvertToFraction(0.8f));
            System.Threading.Tasks.Task<string> third = System.Threading.Tasks.Task.Run(() => CommFunc.ConvertToFraction(1f / 3));
            Assert.True(third.Wait(5000));
            string[] parts = third.Result.Split('/');
            Assert.Equal(1 / 3.0, double.Parse(parts[0]) / double.Parse(parts[1]), 6);
        }

        [Fact]
        public void AJoinQueryWithoutConditionsHasNoWhere()
        {
            var columns = new Dictionary<string, string> { { "FName", "t_Goods.FName" } };
            var joins = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "t_Goods", "left join t_GoodsClass c" }, { "FClassID", "FItemID" } }
            };
            string sSql = CommFunc.get_DataTable_Join_String(columns, joins, new Dictionary<string, string>(), " Order by FName");
            Assert.EndsWith("t_Goods.FClassID= c.FItemID Order by FName", sSql);
        }
    }
}
