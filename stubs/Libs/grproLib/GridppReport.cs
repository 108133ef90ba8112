// Stand-in for the Grid++Report COM library (grproLib): the creatable report object
// behind "new grproLib.GridppReport()". No report renderer is rebuilt: it keeps the template file
// name, collects the records the caller fills in, fires FetchRecord/ExportBegin where Grid++ would,
// and writes the records to a text file beside the template (its name + ".txt") on Print, PrintPreview
// and Export. The other interop interfaces are in POS/src/grproLib/.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace grproLib;

/// <summary>
/// The report object's interface; CoClass makes "new GridppReport()" create a GridppReportClass.
/// The Guid is this stand-in's own (ComImport needs one); no COM class is looked up.
/// </summary>
[ComImport]
[Guid("7D9B5C1E-4A3F-4E2B-9C61-3F0A8B2D5E17")]
[CoClass(typeof(GridppReportClass))]
public interface GridppReport : IGridppReport, _IGridppReportEvents_Event
{
}

/// <summary>
/// The events the report raises; handlers are hooked with += on a GridppReport.
/// </summary>
public interface _IGridppReportEvents_Event
{
	event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

	event _IGridppReportEvents_ExportBeginEventHandler ExportBegin;
}

public class GridppReportClass : GridppReport
{
	private readonly GRRecordset recordset = new GRRecordset();
	private readonly GRDetailGrid detailGrid;
	private readonly GRPrinter printer = new GRPrinter();
	private string fileName = "";
	private string templateText = "";
	private GRExportType exportType;

	public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

	public event _IGridppReportEvents_ExportBeginEventHandler ExportBegin;

	public GridppReportClass()
	{
		detailGrid = new GRDetailGrid(recordset);
	}

	public int Language { get; set; }

	public IGRDetailGrid DetailGrid => detailGrid;

	public IGRPrinter Printer => printer;

	/// <summary>
	/// Controls and columns are found by their name in the template text; without it there are none.
	/// </summary>
	public IGRControl ControlByName(string Name)
	{
		return InTemplate(Name) ? new GRControl() : null;
	}

	public IGRColumn ColumnByName(string Name)
	{
		return InTemplate(Name) ? new GRColumn() : null;
	}

	public IGRField FieldByName(string Name)
	{
		return recordset.Field(Name);
	}

	public void Print(bool ShowPrintDialog)
	{
		Output("Print");
	}

	public void PrintPreview(bool ShowModal)
	{
		Output("PrintPreview");
	}

	public bool Export(bool DoneOpen)
	{
		ExportBegin?.Invoke(new GRExportOption());
		return Output("Export " + exportType);
	}

	public IGRExportOption PrepareExport(GRExportType ExportType)
	{
		exportType = ExportType;
		return new GRExportOption();
	}

	public void UnprepareExport()
	{
	}

	public bool LoadFromFile(string FileName)
	{
		fileName = FileName;
		templateText = File.Exists(FileName) ? File.ReadAllText(FileName) : "";
		return File.Exists(FileName);
	}

	public bool SaveToFile(string FileName)
	{
		File.WriteAllText(FileName, templateText);
		return true;
	}

	private bool InTemplate(string name)
	{
		return !string.IsNullOrEmpty(name) && templateText.Contains(name);
	}

	/// <summary>
	/// Asks the caller for its records (FetchRecord) and writes them, one line per record of
	/// "field=value" pairs, to the template's file name with ".txt" appended.
	/// </summary>
	private bool Output(string job)
	{
		if (FetchRecord != null)
		{
			recordset.Empty();
			FetchRecord();
		}
		string path = (fileName == "" ? "GridppReport" : fileName) + ".txt";
		StringBuilder sb = new StringBuilder();
		sb.AppendLine(job + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + fileName);
		foreach (string line in recordset.Lines())
			sb.AppendLine(line);
		try
		{
			File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
			return true;
		}
		catch (IOException)
		{
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			return false;
		}
	}
}
