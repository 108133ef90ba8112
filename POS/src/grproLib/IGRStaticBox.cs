/*
 * Declares a COM-imported static box interface whose Visible property binds both accessors to
 * DispId 27.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

[ComImport]
[Guid("B4AF4881-7230-4AE0-8D3A-02F96F339454")]
public interface IGRStaticBox : IGRTextBox, IGRControl, IGRObject
{
	new bool Visible
	{
		[DispId(27)]
		get;
		[DispId(27)]
		[param: In]
		set;
	}
}
