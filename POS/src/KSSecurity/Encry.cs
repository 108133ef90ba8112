using galralix.security.descrypt;

namespace KSSecurity
{
    /// <summary>
    /// Reversible encoding of the verification record (Parameter.mFVerification): DES with its
    /// own fixed key and IV, as upper-case hex. Text that is not a value of Encode decodes to "".
    /// </summary>
    public static class Encry
    {
        private const string sKey = "Ver#Ks19";
        private const string sIV = "Pos!Dx02";

        public static string Encode(string str)
        {
            return Security.ToHex(DESCrypt.EncryptDES(str, sKey, sIV));
        }

        public static string Decode(string str)
        {
            return Security.FromHex(str, sKey, sIV);
        }
    }
}
