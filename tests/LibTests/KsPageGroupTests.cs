using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ControlLib;
using Xunit;

namespace Tests.LibTests
{
    public class KsPageGroupTests
    {
        private class HostForm : BaseLib.BaseForm
        {
            public List<string> Clicked = new List<string>();

            public override void ItemClick(string sID, int iFlag)
            {
                Clicked.Add(sID + "/" + iFlag);
            }
        }

        private static DataTable Goods(int iCount)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("UID", typeof(int));
            dt.Columns.Add("FName");
            dt.Columns.Add("FNumber");
            dt.Columns.Add("lsj", typeof(decimal));
            dt.Columns.Add("FProImage");
            for (int i = 1; i <= iCount; i++)
                dt.Rows.Add(i, "商品" + i, "N" + i, i * 1.5m, "");
            return dt;
        }

        private static List<T> Buttons<T>(Control group) where T : Control
        {
            return group.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<T>().ToList();
        }

        // 214 x 180 with 100 x 60 buttons holds 2 columns and 2 rows: 4 a page.
        private static ksPageGroup NewGroup(HostForm form, int iFlag, int iRows)
        {
            ksPageGroup group = new ksPageGroup();
            group.Size = new Size(214, 180);
            group.childBtnSize = new Size(100, 60);
            group.Flag = iFlag;
            group.DataSource = Goods(iRows);
            form.Controls.Add(group);
            return group;
        }

        [Fact]
        public void BindsGoodsIntoPagesAndTurnsThem()
        {
            using (HostForm form = new HostForm())
            {
                ksPageGroup group = NewGroup(form, 2, 10);
                group.BindItem(0, 0);
                List<KsGoodsButton> page = Buttons<KsGoodsButton>(group);
                Assert.Equal(new[] { "商品1", "商品2", "商品3", "商品4" }, page.Select(b => b.lbName.Text));
                Assert.Equal("1.50", page[0].lbPrice.Text);
                group.NextGoodsPage();
                group.NextGoodsPage();
                Assert.Equal(new[] { "商品9", "商品10" }, Buttons<KsGoodsButton>(group).Select(b => b.lbName.Text));
                group.NextGoodsPage();
                Assert.Equal(2, Buttons<KsGoodsButton>(group).Count);
                group.PreGoodsPage();
                Assert.Equal("商品5", Buttons<KsGoodsButton>(group)[0].lbName.Text);
            }
        }

        [Fact]
        public void CategoryAndGoodsClicksReachTheFormsItemClick()
        {
            using (HostForm form = new HostForm())
            {
                ksPageGroup types = NewGroup(form, 1, 3);
                types.BindBigTypeItem();
                KsButton category = Buttons<KsButton>(types)[1];
                Assert.Equal("商品2", category.ButtonText);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(category, new object[] { EventArgs.Empty });

                ksPageGroup goods = NewGroup(form, 2, 3);
                goods.BindItem(0, 0);
                Label name = Buttons<KsGoodsButton>(goods)[2].lbName;
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "2/1", "3/2" }, form.Clicked);
            }
        }
    }
}
