/*
 * Declares a parameterless delegate type for handling the report's FetchRecord COM event.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

public delegate void _IGridppReportEvents_FetchRecordEventHandler();
