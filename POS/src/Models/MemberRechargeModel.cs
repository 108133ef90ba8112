/*
 * Carries one member-card transaction record as plain data: member, bill, data type, payment
 * method, amounts and quantities with their gifted parts, timed-card item, operator, class and
 * counterparty IDs, remark and a reversal flag. It also holds extra fields for choosing the refund
 * method, a value returned by card operations, the card number and the stored-value book balance.
 * It is filled either through its properties or through one constructor whose last four parameters
 * are optional.
 */
namespace POS.Models
{
    public class MemberRechargeModel
    {

        /// <summary>
        /// 会员ID
        /// </summary>
        public long iVipID { get; set; }

        /// <summary>
        /// 单据ID
        /// </summary>
        public long sBillOrderID { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public int iDataType { get; set; }

        /// <summary>
        /// 消费方式
        /// </summary>
        public long iPayID { get; set; }

        /// <summary>
        /// 消费金额
        /// </summary>
        public decimal dAmount { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal dGiveAmt { get; set; }

        /// <summary>
        /// 消费数量
        /// </summary>
        public decimal dQty { get; set; }

        /// <summary>
        /// 赠送数量
        /// </summary>
        public decimal dGiveQty { get; set; }

        /// <summary>
        /// 次卡项目
        /// </summary>
        public long dMemberTimeID { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        public long mFEmplID { get; set; }

        /// <summary>
        /// 交易方式
        /// </summary>
        public long mClassID { get; set; }

        /// <summary>
        /// 往来单位
        /// </summary>
        public long mFObjectID { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string sRemark { get; set; }

        /// <summary>
        /// 冲正
        /// </summary>
        public int IsReturn { get; set; }

        public long mSpareID { get; set; }//用来选择哪个计费方式退款
        /// <summary>
        /// 此流程调用卡销卡相关的操作的返回该值
        /// </summary>
        public long KInterID { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string mMemberNo { get; set; }
        /// <summary>
        /// 用于储值卡提交至会员平台需提交的帐面余额
        /// </summary>
        public decimal mTotalAmount { get; set; }
        /// <summary>
        /// Leaves every number at zero and both strings null.
        /// </summary>
        public MemberRechargeModel()
        { }

        /// <summary>
        /// Copies each argument into its property without checks. The four trailing parameters
        /// default to 0, 0, an empty string and 0, so a caller that omits them gets mSpareID and
        /// KInterID of 0, an empty mMemberNo rather than null, and a zero mTotalAmount.
        /// </summary>
        public MemberRechargeModel(long _iVipID, long _sBillOrderID, int _iDataType, long _iPayID, decimal _dAmount, 
                                    decimal _dGiveAmt, decimal _dQty, decimal _dGiveQty, long _dMemberTimeID, 
                                    long _mFEmplID, long _mClassID, long _mFObjectID, string _sRemark, int _IsReturn,
                                    long _mSpareID=0,long _KInterID=0, string _dMemberNo ="", decimal _TotalAmount=0)
        {
            iVipID = _iVipID;
            sBillOrderID = _sBillOrderID;
            iDataType = _iDataType;
            iPayID = _iPayID;
            dAmount = _dAmount;
            dGiveAmt = _dGiveAmt;
            dQty = _dQty;
            dGiveQty = _dGiveQty;
            dMemberTimeID = _dMemberTimeID;
            mFEmplID = _mFEmplID;
            mClassID = _mClassID;
            mFObjectID = _mFObjectID;
            sRemark = _sRemark;
            IsReturn = _IsReturn;
            mSpareID = _mSpareID;
            KInterID = _KInterID;
            // The parameters _dMemberNo and _TotalAmount feed mMemberNo and mTotalAmount; their
            // spellings differ from the property names, so calls with named arguments must use the
            // parameter names.
            mMemberNo = _dMemberNo;
            mTotalAmount = _TotalAmount;
        }

    }

}
