// Stand-in for the FastReport library: the Excel 2003 XML export writes the parameters and each
// registered table (one worksheet per table) as SpreadsheetML, which spreadsheet programs open.
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace FastReport.Export.Xml
{
    /// <summary>
    /// Writes every enabled data source's table to its own worksheet, with the report parameters as
    /// key-value rows on top of each sheet, or writes a single parameters-only Sheet1 when no
    /// source is enabled; FastReport's own XMLExport instead writes the prepared report pages as
    /// laid-out cells.
    /// </summary>
    public class XMLExport
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public void Export(Report report, Stream stream)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("", "Workbook", Ss);
                writer.WriteAttributeString("xmlns", "ss", null, Ss);
                var sources = report.Dictionary.DataSources.Where(s => s.Enabled).ToList();
                if (sources.Count == 0)
                {
                    WriteSheet(writer, report, "Sheet1", null);
                }
                foreach (var source in sources)
                {
                    WriteSheet(writer, report, source.Name, source.Table);
                }
                writer.WriteEndElement();
            }
        }

        private static void WriteSheet(XmlWriter writer, Report report, string name, DataTable table)
        {
            writer.WriteStartElement("", "Worksheet", Ss);
            writer.WriteAttributeString("ss", "Name", Ss, name);
            writer.WriteStartElement("", "Table", Ss);
            foreach (System.Collections.DictionaryEntry parameter in report.Dictionary.Parameters)
            {
                WriteRow(writer, new[] { parameter.Key, parameter.Value });
            }
            if (table != null)
            {
                WriteRow(writer, table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
                foreach (DataRow row in table.Rows)
                {
                    WriteRow(writer, row.ItemArray);
                }
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static void WriteRow(XmlWriter writer, object[] values)
        {
            writer.WriteStartElement("", "Row", Ss);
            foreach (var value in values)
            {
                var number = value is int || value is long || value is decimal || value is double || value is float;
                writer.WriteStartElement("", "Cell", Ss);
                writer.WriteStartElement("", "Data", Ss);
                writer.WriteAttributeString("ss", "Type", Ss, number ? "Number" : "String");
                writer.WriteString(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
