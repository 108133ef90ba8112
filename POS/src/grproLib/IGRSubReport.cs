/*
 * Declares a COM-imported sub-report control that exposes a Visible flag and the report it embeds.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

[ComImport]
[Guid("CDAA7F5B-E100-49B7-93F2-6B66FC93BE55")]
public interface IGRSubReport : IGRControl, IGRObject
{
	new bool Visible
	{
		[DispId(27)]
		get;
		[DispId(27)]
		[param: In]
		set;
	}

	/// <summary>
	/// Both accessors use DispId 101 and marshal the report as a COM interface pointer.
	/// </summary>
	GridppReport Report
	{
		[DispId(101)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
		[DispId(101)]
		[param: In]
		[param: MarshalAs(UnmanagedType.Interface)]
		set;
	}
}
