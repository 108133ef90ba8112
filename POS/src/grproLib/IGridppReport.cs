/*
 * Declares the COM-imported report interface, through which callers look up columns, fields and
 * controls by name, reach the detail grid and printer, and then print, preview, export, load or
 * save the report.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace grproLib;

[ComImport]
[Guid("4FA44042-1421-46DE-9ACA-A44753FF06C6")]
public interface IGridppReport : IGRObject
{
	int Language
	{
		[DispId(2)]
		get;
		[DispId(2)]
		[param: In]
		set;
	}

	IGRDetailGrid DetailGrid
	{
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	IGRPrinter Printer
	{
		[DispId(75)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}

	/// <summary>
	/// Each name lookup passes its string as a BSTR and gets back a COM interface pointer.
	/// </summary>
	[DispId(104)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IGRControl ControlByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

	[DispId(105)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IGRColumn ColumnByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

	[DispId(106)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IGRField FieldByName([In][MarshalAs(UnmanagedType.BStr)] string Name);

	[DispId(150)]
	void Print([In] bool ShowPrintDialog);

	[DispId(152)]
	void PrintPreview([In] bool ShowModal);

	[DispId(161)]
	bool Export([In] bool DoneOpen);

	/// <summary>
	/// The export type picks which option object comes back for configuring the export.
	/// </summary>
	[DispId(162)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IGRExportOption PrepareExport([In] GRExportType ExportType);

	[DispId(163)]
	void UnprepareExport();

	/// <summary>
	/// Loading and saving each take a file name as a BSTR and return a bool result.
	/// </summary>
	[DispId(170)]
	bool LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

	[DispId(171)]
	bool SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);
}
