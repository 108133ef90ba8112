// Stand-in for the Grid++Report COM library (grproLib): the interop interfaces and enum that the
// six interop files in POS/src/grproLib/ and their callers name but that are not in the tree.
namespace grproLib;

public interface IGRObject
{
}

public interface IGRControl : IGRObject
{
	bool Visible { get; set; }

	IGRPictureBox AsPictureBox { get; }

	IGRStaticBox AsStaticBox { get; }
}

public interface IGRTextBox : IGRControl, IGRObject
{
}

public interface IGRPictureBox : IGRControl, IGRObject
{
	void LoadFromFile(string PathFile);
}

public interface IGRColumn : IGRObject
{
}

public interface IGRDetailGrid : IGRObject
{
	IGRRecordset Recordset { get; }
}

public interface IGRField : IGRObject
{
	string AsString { get; set; }

	double AsFloat { get; set; }

	System.DateTime AsDateTime { get; set; }
}

public interface IGRExportOption : IGRObject
{
}

public interface IGRPrinter : IGRObject
{
	string PrinterName { get; set; }
}

public enum GRExportType
{
}
