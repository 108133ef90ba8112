/*
 * Lists the local VIP_SpareJe deposit orders with FStatus 81, which the query labels as paid but
 * not recharged, and lets the user continue, refund or clear them. Binds loads and binds the list
 * on Load and again after clearing. A click on a button cell sends that row to Recharge or Refund,
 * and the form then closes. Each of those two methods reads the row again by KInterID, sends it to
 * the member WCF service and writes the returned status back to the local table. Each one also
 * keeps an overlay over the panel until it finishes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using POS.Data;

namespace POS.frmWin
{
    public partial class frmConfirmDeposite : BaseForm.BaseForm
    {
        /// <summary>
        /// Holds the last result of Binds and serves as the grid's DataSource. Each DataBoundItem
        /// in the click handler is a view over one of its rows.
        /// </summary>
        private DataTable orderData = null;
        /// <summary>
        /// Overlay shown over pnl_From while Recharge or Refund runs. Both hide it in finally, so
        /// early returns also remove it.
        /// </summary>
        Loading.OpaqueCommand cmd = new Loading.OpaqueCommand();

        public frmConfirmDeposite()
        {
            InitializeComponent();
            // Only the designer columns appear, and each is filled from the query column named by
            // its DataPropertyName. For example, FBtn1's text "继续充值" fills the btnRecharge cell.
            dgv_OrderList.AutoGenerateColumns = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Binds()
        {
            // Any exception from the query or the binding is swallowed, and the grid keeps its
            // previous data source.
            try
            {
                //查询已支付未充值的充值订单
                string sql = @"select a.KInterID,a.FBillNo,a.mActualAmount,a.mDate,a.mDatatype,a.FPayTypeID,p.mpayname,
                            a.FMemberTimeID,a.FStatus,a.FBillOrderID,b.UserName,'继续充值' as FBtn1,'退款' as FBtn2,
                            '已支付未充值' as FStatusName from VIP_SpareJe  a
                            join vip_userinfo b on a.mVIPID=b.VIP_InterID
                            join PayTypeInfo p on a.FPayTypeID=p.mpayid
                            where FStatus = 81 order by a.KInterID desc";

                orderData = DataHelperLocal.GetDataTable(sql);

                dgv_OrderList.DataSource = orderData;
            }
            catch
            {

            }
        }


        private void frmConfirmDeposite_Load(object sender, EventArgs e)
        {
            Binds();
        }

        /// <summary>
        /// The button column names "btnRecharge" and "btnRefund" come from the designer Name
        /// properties. A click on any other cell runs neither branch but still closes the form.
        /// </summary>
        private void dgv_OrderList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The clicked grid row is mapped back to its bound orderData row, so sorting the grid
            // does not change which order is used.
            DataRow dr = ((DataRowView)dgv_OrderList.Rows[e.RowIndex].DataBoundItem).Row;

            //判断当前点击的是那一列
            if (dgv_OrderList.Columns[e.ColumnIndex].Name == "btnRecharge")
            {
               Recharge(CommFunc.ConvertDBNullToInt64(dr["FBillOrderID"]),dr);
            }
            if (dgv_OrderList.Columns[e.ColumnIndex].Name == "btnRefund")
            {
                Refund(CommFunc.ConvertDBNullToInt64(dr["FBillOrderID"]),dr);
            }
            this.Close();
        }

        #region 继续充值
        private void Recharge(long sBillOrderID,DataRow dr)
        {
            cmd.ShowOpaqueLayer(pnl_From, 125, true);

            try
            {
                long intKInterID = CommFunc.ConvertDBNullToBtInt(dr["KInterID"]);

                // FGiveAmt is the stored total minus the paid amount. For example, an mVIPSpareJe
                // of 120 and an mActualAmount of 100 give 20. FGiveQty is likewise FQty minus
                // FRealQty.
                string sql = @"select FBillOrderID, FBillOrderID as FBillID,{0} as FCorpID, mVIPID as FMemberID,mHandlersID as FUserID,'{1}' as FSystemAppID, mClassID as FClassID,mDatatype as FDataType,FPayTypeID as FPayID,FMemberTimeID as FTimeID, 0 as FGoodID,mActualAmount as FAmount, mVIPSpareJe - mActualAmount as FGiveAmt,FRealQty as FQty,FQty - FRealQty as FGiveQty,0 as FEmplID,0 as FObjectID,FBillNo,FStockID from VIP_SpareJe where FStatus = 81 and KInterID = {2}";
                sql = string.Format(sql,SysVar.iCorpID,SysVar.sSystemAppID,intKInterID);

                DataSet dsData = DataHelperLocal.GetDataSet(sql);

                DataTable dt = dsData.Tables[0];
                // Because of the FStatus = 81 filter, a row whose status changed after Binds ran
                // returns no rows here.
                if (dt.Rows.Count < 1)
                {
                    MessageBox.Show("没有查询到充值订单");
                    return;
                }

                string orderNumber = CommFunc.ConvertDBNullToString(dt.Rows[0]["FBillNo"]);
                // intRes is never read. The outcome comes from the polling step below.
                int intRes = SysWcfSeviceMember.RechargeContinue(dsData);

                DataTable resultTable = null;

                //轮训判断单据是否已经充值成功
                Tuple<long, int, string, string> param = new Tuple<long, int, string, string>(sBillOrderID, 1, "", orderNumber);

                Member memberBll = new Member();
                // The check runs on a worker task, but WaitAll blocks the UI thread until it ends,
                // so the form stays unresponsive during polling. param carries the bill order ID,
                // 1, an empty string and the bill number.
                Task taskOne = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));
                Task.WaitAll(taskOne);

                // ResultTable is read only after the task completes, and a null value counts as
                // failure.
                resultTable = memberBll.ResultTable;

                if (resultTable == null)
                {
                    MessageBox.Show("继续充值失败");
                    return;
                }

                if (resultTable.Rows.Count > 0 && CommFunc.ConvertDBNullToInt32(resultTable.Rows[0]["FCurrentStateID"]) < 0) 
                    MessageBox.Show(CommFunc.ConvertDBNullToString(resultTable.Rows[0]["FMsg"]));


                // A positive FStatus in the result sets the local row to 82, which removes it from
                // the Binds query.
                if (CommFunc.ConvertDBNullToInt32(resultTable.Rows[0]["FStatus"]) > 0)
                {
                    sql = string.Format(@"UPDATE VIP_SpareJe SET FStatus = 82 WHERE KInterID = {0}", intKInterID,CommFunc.ConvertDBNullToInt32(resultTable.Rows[0]["FStatus"]));
                    DataHelperLocal.ExecuteSQL(sql);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }
        #endregion

        #region 充值退款
        public void Refund(long FBillID,DataRow dr)
        {
            cmd.ShowOpaqueLayer(pnl_From, 125, true);
            try
            {
                long intKInterID = CommFunc.ConvertDBNullToBtInt(dr["KInterID"]);

                // Unlike in Recharge, the class and stock IDs come from SysVar rather than the
                // row, and FBillID is the passed FBillOrderID.
                string sql = @"select FBillOrderID,{0} as FCorpID, mVIPID as FMemberID,mHandlersID as FUserID,'{1}' as FSystemAppID,1 as FBillType,{3} as FClassID,{4} as FStockID,{5} as FBillID from VIP_SpareJe where FStatus = 81 and KInterID = {2}";

                sql = string.Format(sql, SysVar.iCorpID, SysVar.sSystemAppID, intKInterID, SysVar.iClassID, SysVar.iStockID,FBillID);

                DataSet ds = DataHelperLocal.GetDataSet(sql);

                // The service returns a compressed buffer that UnZipClass turns back into a
                // DataSet. A null result returns with no message.
                byte[] buffer = SysWcfSeviceMember.DepositeRefund(ds);

                ds = UnZipClass.ConvertZipBufferToDataSet(buffer);
                if (ds == null)
                    return;

                DataTable dt = ds.Tables[0];
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("订单提交失败!请确定网络畅通并尝试重新提交。");
                    return;
                }
                if (CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FCurrentStateID"]) < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(dt.Rows[0]["FMessage"]));
                    return;
                }

                int sPayID = CommFunc.ConvertDBNullToInt32(dr["FPayTypeID"]);

                // For pay type IDs 8, 9 and 18, a modal frmMobilePay_ReturnDpt dialog opens for
                // this KInterID before the local status is written.
                if (sPayID == 8 || sPayID == 9 || sPayID == 18)
                {
                    frmMobilePay_ReturnDpt frm = new frmMobilePay_ReturnDpt(intKInterID) { };
                    frm.ShowDialog();
                    frm.Dispose();
                }

                if (CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FStatus"]) > 0)
                {
                    // Writes the exact FStatus the service returned, whereas Recharge always
                    // writes 82.
                    sql = string.Format(@"UPDATE VIP_SpareJe SET FStatus = {1} WHERE KInterID = {0}", intKInterID, CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FStatus"]));
                    DataHelperLocal.ExecuteSQL(sql);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }
        #endregion

        private void btn_SetClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除未完成的订单吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;

            // Sets every status-81 row to -81 in one statement, so Binds reloads an empty list.
            string sql = @"Update VIP_SpareJe Set FStatus = -81 where FStatus = 81";
            DataHelperLocal.ExecuteSQL(sql);
            Binds();
            MessageBox.Show("清除完成。");
        }
    }
}
