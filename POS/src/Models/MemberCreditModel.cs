/*
 * Holds one member points record as plain data: company, user, member, transaction method, points
 * amount, data type, credit ID and two bill identifiers. It is filled either property by property
 * after the empty constructor or all at once through the nine-argument constructor.
 */
namespace POS.Models
{
    public class MemberCreditModel
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public int FCorpID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long FUserID { get; set; }

        /// <summary>
        /// 会员ID
        /// </summary>
        public long FMemberID { get; set; }

        /// <summary>
        /// 交易方式
        /// </summary>
        public int FPayID { get; set; }

        /// <summary>
        /// ,积分数
        /// </summary>
        public decimal FAmount { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public int FDataType { get; set; }

        /// <summary>
        /// 积分id
        /// </summary>
        public long FScCreditID { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string FBillKey { get; set; }

        public string FBillNo { get; set; }

      
        /// <summary>
        /// Leaves every number at zero and both bill strings null.
        /// </summary>
        public MemberCreditModel()
        { }


        /// <summary>
        /// Sets all nine properties from its arguments with no checks, so null bill strings or zero
        /// IDs pass straight through to the model.
        /// </summary>
        public MemberCreditModel(int _FCorpID, long _FUserID, long _FMemberID, int _FPayID, decimal _FAmount, int _FDataType, long _FScCreditID, string _FBillKey,string _FBillNo)
        {
            FMemberID = _FMemberID;
            FCorpID = _FCorpID;
            FDataType = _FDataType;
            FPayID = _FPayID;
            FAmount = _FAmount;
            FUserID = _FUserID;
            FScCreditID = _FScCreditID;
            FBillKey = _FBillKey;
            FBillNo = _FBillNo;
        }
    }
}
