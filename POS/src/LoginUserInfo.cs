/*
 * Holds a logged-in user's ID, code, name, corp ID and two system values as plain settable
 * properties, with no validation.
 */
namespace POS
{
    public class LoginUserInfo
    {
        public int iUserID
        { set; get; }
        public string sUCode
        { set; get; }
        public string sUName
        { set; get; }
        public int iCorpID
        { set; get; }
        public string mSysCode
        { set; get; }
        public string sSystemAppID
        { set; get; }
    }
}
