/*
 * Holds part of the main window: a static store for a caught window message id, a message filter
 * that reacts to one message number by raising an event, and delegate types for customer display
 * and weighed quantities.
 */
using BaseLib;
using System;
using System.Windows.Forms;
namespace POS
{
    public partial class frmMainWin : BaseLib.BaseForm
    {
        /// <summary>
        /// Stays 0 until the filter catches message 0x90F0.
        /// </summary>
        public static int msgID = 0;
        /// <summary>
        /// 接收消息处理类
        /// </summary>
        private class MsgFilter : IMessageFilter
        {
            public delegate void setFormShow();
            public event setFormShow ShowFormHandle;
            /// <summary>
            /// For 0x90F0 it records the id, raises ShowFormHandle if anyone subscribed, and
            /// returns true so the message goes no further. Other messages return false and are
            /// dispatched normally. A handler exception is shown in a box and false is returned.
            /// </summary>
            public bool PreFilterMessage(ref Message msg)
            {
                try
                {
                    if (msg.Msg == 0x90F0)
                    {
                        msgID = msg.Msg;
                        if (this.ShowFormHandle != null)
                        {
                            this.ShowFormHandle();
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误001");
                }
                return false;
            }
        }
        public delegate void SetMemberCustDisp(string sMemberName, decimal dAmount, decimal dIntegral);
        public delegate void SetWeighQty(decimal dQty);
        public delegate void SetWeighQtyAI(decimal dQty);
    }
}
