namespace POS
{
    /// <summary>
    /// 通联刷卡 (terminal type 2 in 参数设置): the same serial exchange as frmSetBankCard, on the
    /// same port and in the same wire format; after OK the caller reads the terminal's answer from
    /// sUnitPayInfo.
    /// </summary>
    public partial class frmSetAllInPay : frmSetBankCard
    {
        public frmSetAllInPay(string sAmount)
            : base(sAmount)
        {
            InitializeComponent();
        }
    }
}
