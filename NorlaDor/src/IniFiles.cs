namespace NorlaDor
{
    /// <summary>
    /// Set.Ini of the till, read and written by the till's own INI code (POS.API).
    /// </summary>
    class IniFiles
    {
        private readonly string sFile;

        public IniFiles(string sFile)
        {
            this.sFile = sFile;
        }

        public void IniWritevalue(string Section, string Key, string Value)
        {
            API.IniWriteValue(Section, Key, Value, sFile);
        }
    }

    static class httpDown
    {
        /// <summary>"" when the file, the section or the key is missing.</summary>
        public static string ReadIniData(string Section, string Key, string sFile)
        {
            return API.IniReadValue(Section, Key, sFile);
        }
    }
}
