using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 新增商品: a code the till does not know is offered as a new item. Like the price change in
    /// frmSetDataRowEdit, the item goes to head office (SetPosGoodData) and the row it sends back
    /// is stored in ProductK (SetPosBase_Goods). After OK txtResult holds the new FItemID.
    /// </summary>
    public partial class frmGoodsAdd : BaseForm.BaseForm
    {
        /// <summary>
        /// 1: the code comes from the till's scan box and is not edited here.
        /// </summary>
        public int AddFlag = 0;

        public frmGoodsAdd()
        {
            InitializeComponent();
        }

        private void frmGoodsAdd_Load(object sender, EventArgs e)
        {
            string sSql = "SELECT LB_ID AS FItemID, lb_mc AS FName FROM ProductLb where lb_jb >= 0 and FDeleted > 0 ORDER BY lb_zdm";
            DataTable dtClass = DataHelperLocal.GetDataTable(sSql);
            cboClass.DisplayMember = "FName";
            cboClass.ValueMember = "FItemID";
            cboClass.DataSource = dtClass;

            if (AddFlag == 1) txtCode.ReadOnly = true;
        }

        private void frmGoodsAdd_Shown(object sender, EventArgs e)
        {
            if (txtCode.ReadOnly)
                txtName.Focus();
            else
                txtCode.Focus();
        }

        public override void DoOK()
        {
            try
            {
                if (txtCode.Text.Trim() == "")
                {
                    MessageBox.Show("请输入商品条码！");
                    txtCode.Focus();
                    return;
                }
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入商品名称！");
                    txtName.Focus();
                    return;
                }
                if (cboClass.SelectedValue == null)
                {
                    MessageBox.Show("请选择商品分类！");
                    cboClass.Focus();
                    return;
                }
                decimal dPrice;
                if (!decimal.TryParse(txtPrice.Text.Trim(), out dPrice))
                {
                    MessageBox.Show("请输入正确的零售价！");
                    txtPrice.Focus();
                    return;
                }
                decimal dVipPrice = dPrice;
                if (txtVipPrice.Text.Trim() != "" && !decimal.TryParse(txtVipPrice.Text.Trim(), out dVipPrice))
                {
                    MessageBox.Show("请输入正确的会员价！");
                    txtVipPrice.Focus();
                    return;
                }

                // The row has the shape frmSetDataRowEdit sends for a goods change; FItemID 0 marks
                // a new item.
                DataTable dt1 = new DataTable();
                dt1.Columns.Add("FItemID", typeof(long));
                dt1.Columns.Add("FCorpID", typeof(long));
                dt1.Columns.Add("FClassID", typeof(long));
                dt1.Columns.Add("FName", typeof(string));
                dt1.Columns.Add("FCode", typeof(string));
                dt1.Columns.Add("FSpec", typeof(string));
                dt1.Columns.Add("FClassName", typeof(string));
                dt1.Columns.Add("FUnitName", typeof(string));
                dt1.Columns.Add("FPosPrice", typeof(decimal));
                dt1.Columns.Add("FVipPrice", typeof(decimal));
                dt1.Columns.Add("FUserID", typeof(long));
                dt1.Columns.Add("FPurPrice", typeof(decimal));
                dt1.Columns.Add("FHome", typeof(string));
                dt1.Columns.Add("FChangPrice", typeof(int));
                dt1.Columns.Add("FPoint", typeof(decimal));

                DataRow dr1 = dt1.NewRow();
                dr1["FItemID"] = 0;
                dr1["FCorpID"] = SysVar.iCorpID;
                dr1["FClassID"] = CommFunc.ConvertDBNullToInt64(cboClass.SelectedValue);
                dr1["FName"] = txtName.Text.Trim();
                dr1["FCode"] = txtCode.Text.Trim();
                dr1["FSpec"] = txtSpec.Text.Trim();
                dr1["FClassName"] = cboClass.Text;
                dr1["FUnitName"] = txtUnit.Text.Trim();
                dr1["FPosPrice"] = dPrice;
                dr1["FVipPrice"] = dVipPrice;
                dr1["FUserID"] = SysVar.iUserID;
                dr1["FPurPrice"] = 0;
                dr1["FHome"] = "";
                dr1["FChangPrice"] = 0;
                dr1["FPoint"] = 0;
                dt1.Rows.Add(dr1);

                //上传基础数据
                DataSet dsResult = SysWcfSevice.SetPosGoodData(dt1);
                if (dsResult == null || dsResult.Tables.Count == 0 || dsResult.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("数据未保存成功！");
                    return;
                }

                //本地更新
                SysGoodsService.SetPosBase_Goods(dsResult, 1, false);

                txtResult.Text = CommFunc.ConvertToBigInt(dsResult.Tables[0].Rows[0]["FItemID"]).ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommFunc.decimalBox_KeyPress(sender, e);
        }

        private void frmGoodsAdd_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    // Enter moves on to the next box, and saves from the last one; on a button it
                    // presses the button.
                    if (this.ActiveControl is Button) break;
                    e.SuppressKeyPress = true;
                    if (this.ActiveControl == txtVipPrice)
                        DoOK();
                    else
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    break;
                case 27:
                    this.Close();
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
