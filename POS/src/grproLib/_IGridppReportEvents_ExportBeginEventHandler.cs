/*
 * Declares a callback signature taking one export-option object, marshaled as a COM interface.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

public delegate void _IGridppReportEvents_ExportBeginEventHandler([MarshalAs(UnmanagedType.Interface)][In] IGRExportOption pOptionObject);
