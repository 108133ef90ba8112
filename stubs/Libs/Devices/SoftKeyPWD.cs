// Stand-in for the SoftKey licence dongle class (KSSecurity.SoftKeyPWD, a USB key read through its
// vendor DLL). The licence check stays in force: no key is ever found.
namespace KSSecurity
{
    public class SoftKeyPWD
    {
        /// <summary>
        /// Finds the start'th key; 0 and its path in keyPath when found, otherwise an error code.
        /// </summary>
        public int FindPort(int start, ref string keyPath)
        {
            keyPath = "";
            return -1;
        }

        public void GetID(ref int version, ref int id, string keyPath)
        {
            version = 0;
            id = 0;
        }

        /// <summary>
        /// Reads a string from the key's memory; 0 when read, otherwise an error code.
        /// </summary>
        public int YReadString(ref string outString, int length, short startAddr, string hKey, string lKey, string keyPath)
        {
            outString = "";
            return -1;
        }
    }
}
