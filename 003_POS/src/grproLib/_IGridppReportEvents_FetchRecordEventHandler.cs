using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

/// <summary>
/// Takes no arguments; handlers fill recordsets through the report object.
/// </summary>
[TypeIdentifier("715cbe0f-4f50-46ef-b009-caced3a5c868", "grproLib._IGridppReportEvents_FetchRecordEventHandler")]
public delegate void _IGridppReportEvents_FetchRecordEventHandler();
