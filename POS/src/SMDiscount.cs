using System.Runtime.InteropServices;

namespace POS
{
    /// <summary>
    /// Discount block of a scale PLU record (PluFIle.Discount). Field order defines the layout.
    /// </summary>
    public struct SMDiscount
    {
        [MarshalAs(UnmanagedType.I4)]
        public int StartDate;
        [MarshalAs(UnmanagedType.I4)]
        public int EndDate;
        [MarshalAs(UnmanagedType.I4)]
        public int StartTime;
        [MarshalAs(UnmanagedType.I4)]
        public int EndTime;
        [MarshalAs(UnmanagedType.I4)]
        public int DisType;
        [MarshalAs(UnmanagedType.I4)]
        public int MarkDown;
        [MarshalAs(UnmanagedType.I4)]
        public int FirstLIM;
        [MarshalAs(UnmanagedType.I4)]
        public int SecondLIM;
        [MarshalAs(UnmanagedType.I4)]
        public int Within1stLIM;
        [MarshalAs(UnmanagedType.I4)]
        public int Within2ndLIM;
    }
}
