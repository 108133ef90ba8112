using System;
using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

/// <summary>
/// The runtime matches it to the COM type by this GUID, so the GUID must not change.
/// </summary>
[ComImport]
[Guid("93CD76F7-5439-437F-8FA5-A650F2CA773C")]
public interface IGRRecordset : IGRObject
{
	[DispId(30)]
	void Append();

	[DispId(33)]
	void Post();

	[DispId(43)]
	void Empty();
}
