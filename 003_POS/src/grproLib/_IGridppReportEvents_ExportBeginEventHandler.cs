using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

/// <summary>
/// The GUID and type name tie this delegate to the COM event interface; both must stay as they are.
/// </summary>
[TypeIdentifier("715cbe0f-4f50-46ef-b009-caced3a5c868", "grproLib._IGridppReportEvents_ExportBeginEventHandler")]
public delegate void _IGridppReportEvents_ExportBeginEventHandler([MarshalAs(UnmanagedType.Interface)][In] IGRExportOption pOptionObject);
