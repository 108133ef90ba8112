using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择商品: ticks several goods for the label list. After OK selectList holds their FItemIDs.
    /// With Unit_500g weighed goods are listed per 斤 at half the price per kilo, as the labels
    /// print them.
    /// </summary>
    public partial class frmGoodsMore : BaseForm.BaseForm
    {
        public bool Unit_500g = false;
        public List<string> selectList = new List<string>();
        private DataTable dtGoods = null;

        public frmGoodsMore()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmGoodsMore_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            string sSql = @"SELECT FItemID,FNumber,prmc,ggxh,UnitName,lsj,FPriceMode FROM ProductK
                where (isuse > 0) and (isuse < 3) and (FNumber like @Key or prtm like @Key or prpym like @Key or prmc like @Key) order by FNumber";
            dtGoods = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), sSql, CommandType.Text,
                new SQLiteParameter("@Key", "%" + txtKey.Text.Trim() + "%")).Tables[0];
            dtGoods.Columns.Add("FSelect", typeof(bool));
            foreach (DataRow dr in dtGoods.Rows)
            {
                dr["FSelect"] = false;
                if (Unit_500g && CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) == 1)
                {
                    dr["lsj"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]) / 2;
                    dr["UnitName"] = "斤";
                }
            }
            gridList.DataSource = dtGoods;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) BindData();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gridList.EndEdit();
            this.BindingContext[dtGoods].EndCurrentEdit();
            selectList.Clear();
            foreach (DataRow dr in dtGoods.Rows)
            {
                if (CommFunc.ConvertDBNullToBooten(dr["FSelect"]))
                    selectList.Add(CommFunc.ConvertDBNullToString(dr["FItemID"]));
            }
            if (selectList.Count == 0)
            {
                MessageBox.Show("请选择商品!");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
