// Stand-in for the Grid++Report COM library (grproLib): the objects a GridppReportClass hands
// out (detail grid, recordset, fields, controls, columns, printer, export option).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace grproLib;

internal class GRRecordset : IGRRecordset
{
	private readonly List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
	private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();
	private Dictionary<string, string> current;

	public void Append()
	{
		current = new Dictionary<string, string>();
	}

	public void Post()
	{
		if (current != null)
			records.Add(current);
		current = null;
	}

	public void Empty()
	{
		records.Clear();
		current = null;
	}

	/// <summary>
	/// A field set between Append and Post goes into that record; otherwise it is a report-wide value.
	/// </summary>
	internal GRField Field(string name)
	{
		return new GRField(this, name);
	}

	internal Dictionary<string, string> Target => current ?? parameters;

	internal IEnumerable<string> Lines()
	{
		if (parameters.Count > 0)
			yield return Line(parameters);
		foreach (Dictionary<string, string> r in records)
			yield return Line(r);
	}

	private static string Line(Dictionary<string, string> r)
	{
		return string.Join("\t", r.Select(kv => kv.Key + "=" + kv.Value));
	}
}

internal class GRField : IGRField
{
	private readonly GRRecordset recordset;
	private readonly string name;

	internal GRField(GRRecordset recordset, string name)
	{
		this.recordset = recordset;
		this.name = name;
	}

	private string Value
	{
		get { return recordset.Target.TryGetValue(name, out string v) ? v : ""; }
		set { recordset.Target[name] = value; }
	}

	public string AsString
	{
		get { return Value; }
		set { Value = value ?? ""; }
	}

	public double AsFloat
	{
		get { return double.TryParse(Value, NumberStyles.Any, CultureInfo.InvariantCulture, out double d) ? d : 0; }
		set { Value = value.ToString(CultureInfo.InvariantCulture); }
	}

	public DateTime AsDateTime
	{
		get { return DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.MinValue; }
		set { Value = value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
	}
}

internal class GRDetailGrid : IGRDetailGrid
{
	internal GRDetailGrid(IGRRecordset recordset)
	{
		Recordset = recordset;
	}

	public IGRRecordset Recordset { get; }
}

/// <summary>
/// A control of the template: one object serves as picture box and static box.
/// </summary>
internal class GRControl : IGRStaticBox, IGRPictureBox
{
	private string pictureFile;

	public bool Visible { get; set; } = true;

	public IGRPictureBox AsPictureBox => this;

	public IGRStaticBox AsStaticBox => this;

	public void LoadFromFile(string PathFile)
	{
		pictureFile = PathFile;
	}
}

internal class GRColumn : IGRColumn
{
}

internal class GRExportOption : IGRExportOption
{
}

internal class GRPrinter : IGRPrinter
{
	public string PrinterName { get; set; }
}
