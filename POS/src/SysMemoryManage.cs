using System;

namespace POS
{
    /// <summary>
    /// Frees memory after a sale when the parameter mClearMemory asks for it.
    /// </summary>
    public static class SysMemoryManage
    {
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
