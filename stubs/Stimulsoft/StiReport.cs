// Stand-in for the Stimulsoft Reports renderer (StiReport), written for TeldeVan.
// It keeps what the code gives a report (template file name, variables, databases, data
// registered with RegData), "renders" that into a plain document of tables, and shows,
// prints or exports that document. It does not read Stimulsoft templates nor run their queries.
// Printing goes to the given printer through System.Drawing.Printing; with no usable printer it
// throws InvalidPrinterException, as printing to a missing printer does. A test may set
// StiReport.PrintHandler to receive the print instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public enum StiExportFormat { Text, Csv, Html, Pdf, Excel2007, Word2007, ImagePng }

    public class StiReport : IDisposable
    {
        /// <summary>When set, Print hands the report here instead of to a printer (for tests).</summary>
        public static Action<StiReport, PrinterSettings> PrintHandler { get; set; }

        public StiReport() { }

        public StiDictionary Dictionary { get; } = new StiDictionary();

        /// <summary>The template file this report was loaded from.</summary>
        public string ReportFile { get; set; }
        public string ReportName { get; set; } = "Report";
        public string ReportAlias { get; set; }

        public bool IsCompiled { get; private set; }
        public bool IsRendered { get; private set; }

        /// <summary>The rendered document: one table per block, in order.</summary>
        public List<StiRenderedTable> RenderedPages { get; } = new List<StiRenderedTable>();

        #region Load / save

        /// <summary>Loads a template. This stand-in reads back the variables and databases that
        /// Save wrote; any other file is accepted as an opaque template.</summary>
        public void Load(string path)
        {
            if (string.IsNullOrEmpty(path)) throw new ArgumentNullException(nameof(path));
            if (!File.Exists(path)) throw new FileNotFoundException("Report file not found.", path);
            using (var fs = File.OpenRead(path)) Load(fs);
            ReportFile = path;
            if (ReportName == "Report") ReportName = Path.GetFileNameWithoutExtension(path);
        }

        public void Load(Stream stream)
        {
            IsCompiled = IsRendered = false;
            RenderedPages.Clear();
            XDocument doc;
            try { doc = XDocument.Load(stream); } catch (Exception) { return; }
            var root = doc.Root;
            if (root == null || root.Name.LocalName != "StiReportStandIn") return;
            ReportName = (string)root.Attribute("Name") ?? ReportName;
            foreach (var v in root.Elements("Variable"))
                Dictionary.Variables.Add(new StiVariable((string)v.Attribute("Name"), (string)v.Attribute("Value")));
            foreach (var d in root.Elements("Database"))
                Dictionary.Databases.Add(new StiSqlDatabase((string)d.Attribute("Name"), (string)d.Attribute("ConnectionString")));
        }

        /// <summary>Writes the report's variables and databases as this stand-in's template file.</summary>
        public void Save(string path)
        {
            var root = new XElement("StiReportStandIn", new XAttribute("Name", ReportName ?? ""));
            foreach (var v in Dictionary.Variables)
                root.Add(new XElement("Variable", new XAttribute("Name", v.Name ?? ""), new XAttribute("Value", v.Value ?? "")));
            foreach (var d in Dictionary.Databases)
                root.Add(new XElement("Database", new XAttribute("Name", d.Name ?? ""), new XAttribute("ConnectionString", (d as StiSqlDatabase)?.ConnectionString ?? "")));
            new XDocument(root).Save(path);
            ReportFile = path;
        }

        #endregion

        #region Data

        public void RegData(string name, object data)
        {
            Dictionary._data.RemoveAll(x => string.Equals(x.Key, name, StringComparison.OrdinalIgnoreCase));
            Dictionary._data.Add(new KeyValuePair<string, object>(name, data));
        }

        public void RegData(string name, string alias, object data) => RegData(name, data);

        public void RegData(DataSet dataSet)
        {
            foreach (DataTable t in dataSet.Tables) RegData(t.TableName, t);
        }

        public void RegData(DataTable table) => RegData(table.TableName, table);

        public void RegData(string name, DataSet dataSet)
        {
            foreach (DataTable t in dataSet.Tables) RegData(name + "." + t.TableName, t);
        }

        #endregion

        #region Compile / render

        public void Compile() { IsCompiled = true; }

        public void Render() => Render(false);

        /// <summary>Builds the document: the report's variables, then each registered data source as a table.</summary>
        public void Render(bool showProgress)
        {
            RenderedPages.Clear();
            var vars = new StiRenderedTable { Title = ReportName + (string.IsNullOrEmpty(ReportFile) ? "" : " (" + Path.GetFileName(ReportFile) + ")") };
            vars.Columns.Add("Variable");
            vars.Columns.Add("Value");
            foreach (var v in Dictionary.Variables) vars.Rows.Add(new[] { v.Name, v.Value ?? "" });
            RenderedPages.Add(vars);

            foreach (var kv in Dictionary.Data) AddData(kv.Key, kv.Value);
            IsRendered = true;
        }

        private void AddData(string name, object data)
        {
            if (data is DataSet ds) { foreach (DataTable dt in ds.Tables) AddData(name + "." + dt.TableName, dt); return; }
            var t = new StiRenderedTable { Title = name };
            if (data is DataView dv) data = dv.ToTable();
            if (data is DataTable table)
            {
                foreach (DataColumn c in table.Columns) t.Columns.Add(c.ColumnName);
                foreach (DataRow r in table.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    t.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => Text(r[c])).ToArray());
                }
            }
            else if (data is IEnumerable en && !(data is string))
            {
                PropertyDescriptorCollection props = null;
                foreach (var item in en)
                {
                    if (props == null)
                    {
                        props = TypeDescriptor.GetProperties(item);
                        foreach (PropertyDescriptor p in props) t.Columns.Add(p.Name);
                        if (props.Count == 0) t.Columns.Add("Value");
                    }
                    t.Rows.Add(props.Count == 0 ? new[] { Text(item) } : props.Cast<PropertyDescriptor>().Select(p => Text(p.GetValue(item))).ToArray());
                }
            }
            else
            {
                t.Columns.Add("Field");
                t.Columns.Add("Value");
                if (data != null)
                {
                    var props = TypeDescriptor.GetProperties(data);
                    if (props.Count == 0) t.Rows.Add(new[] { name, Text(data) });
                    foreach (PropertyDescriptor p in props) t.Rows.Add(new[] { p.Name, Text(p.GetValue(data)) });
                }
            }
            RenderedPages.Add(t);
        }

        private static string Text(object v) => v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);

        #endregion

        #region Show / print / export

        /// <summary>Shows the rendered report in a preview window.</summary>
        public void Show() => Show(false);

        public void Show(bool dialog)
        {
            if (!IsRendered) Render();
            var f = new Form { Text = ReportName, Size = new Size(900, 650), StartPosition = FormStartPosition.CenterScreen };
            f.Controls.Add(new Viewer.StiViewerControl { Dock = DockStyle.Fill, Report = this });
            if (dialog) f.ShowDialog(); else f.Show();
        }

        public void ShowDialog() => Show(true);

        public void Print() => Print(false, null);

        public void Print(bool showPrintDialog) => Print(showPrintDialog, null);

        public void Print(PrinterSettings printerSettings) => Print(false, printerSettings);

        /// <summary>Prints the rendered document to the printer the settings name.</summary>
        public void Print(bool showPrintDialog, PrinterSettings printerSettings)
        {
            if (!IsRendered) Render();
            var handler = PrintHandler;
            if (handler != null) { handler(this, printerSettings); return; }

            var settings = printerSettings ?? new PrinterSettings();
            if (!settings.IsValid) throw new InvalidPrinterException(settings);
            using (var doc = new PrintDocument { PrinterSettings = settings, DocumentName = ReportName })
            {
                if (showPrintDialog)
                    using (var dlg = new PrintDialog { Document = doc })
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                int line = 0;
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += (s, e) =>
                {
                    // Mono's print graphics place a text given in 1/100 inch (the page's Display unit)
                    // as if in points, so a text drawn into a cell falls outside it and is clipped away;
                    // drawn in points, texts and lines meet. The margins (1/100 inch) become points.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    var m = e.MarginBounds;
                    var bounds = Rectangle.FromLTRB(m.Left * 72 / 100, m.Top * 72 / 100, m.Right * 72 / 100, m.Bottom * 72 / 100);
                    line = StiDocumentPainter.Paint(e.Graphics, RenderedPages, bounds, line, SystemFonts.DefaultFont, out bool more);
                    e.HasMorePages = more;
                };
                doc.Print();
            }
        }

        /// <summary>Writes the rendered document as text, CSV or HTML.</summary>
        public void ExportDocument(StiExportFormat format, string fileName)
        {
            using (var fs = File.Create(fileName)) ExportDocument(format, fs);
        }

        public void ExportDocument(StiExportFormat format, Stream stream)
        {
            if (!IsRendered) Render();
            var sb = new StringBuilder();
            switch (format)
            {
                case StiExportFormat.Text:
                    foreach (var t in RenderedPages)
                    {
                        sb.AppendLine(t.Title);
                        sb.AppendLine(string.Join("\t", t.Columns));
                        foreach (var r in t.Rows) sb.AppendLine(string.Join("\t", r));
                        sb.AppendLine();
                    }
                    break;
                case StiExportFormat.Csv:
                    foreach (var t in RenderedPages)
                    {
                        sb.AppendLine(string.Join(",", t.Columns.Select(Csv)));
                        foreach (var r in t.Rows) sb.AppendLine(string.Join(",", r.Select(Csv)));
                    }
                    break;
                case StiExportFormat.Html:
                    sb.Append("<html><head><meta charset=\"utf-8\"></head><body>");
                    foreach (var t in RenderedPages)
                    {
                        sb.Append("<h3>").Append(Html(t.Title)).Append("</h3><table border=\"1\"><tr>");
                        foreach (var c in t.Columns) sb.Append("<th>").Append(Html(c)).Append("</th>");
                        sb.Append("</tr>");
                        foreach (var r in t.Rows) { sb.Append("<tr>"); foreach (var v in r) sb.Append("<td>").Append(Html(v)).Append("</td>"); sb.Append("</tr>"); }
                        sb.Append("</table>");
                    }
                    sb.Append("</body></html>");
                    break;
                default:
                    throw new NotSupportedException("The report stand-in exports Text, Csv and Html only, not " + format + ".");
            }
            var bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Csv(string s) => s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        private static string Html(string s) => System.Net.WebUtility.HtmlEncode(s ?? "");

        #endregion

        public void Dispose()
        {
            RenderedPages.Clear();
        }
    }

    /// <summary>One block of the rendered document: a title and a table of text.</summary>
    public class StiRenderedTable
    {
        public string Title { get; set; }
        public List<string> Columns { get; } = new List<string>();
        public List<string[]> Rows { get; } = new List<string[]>();
    }

    /// <summary>Draws rendered tables line by line; shared by the viewer and printing.</summary>
    internal static class StiDocumentPainter
    {
        /// <summary>One line of the document: a table's title, or the cells of its header or of a
        /// row with their widths; neither is the blank line after a table.</summary>
        private sealed class Line
        {
            public string Title;
            public string[] Cells;
            public int[] Widths;
            public bool Header;
        }

        /// <summary>Lays the tables out line by line. A table wider than <paramref name="maxWidth"/>
        /// is cut into bands of the columns that fit, one under the other, each with the title
        /// and its header, so every cell lands on the page.</summary>
        private static List<Line> Layout(Graphics g, IList<StiRenderedTable> doc, Font font, int maxWidth)
        {
            var lines = new List<Line>();
            foreach (var t in doc)
            {
                int[] widths = ColumnWidths(g, t, font, maxWidth);
                int first = 0;
                do
                {
                    int last = first, sum = widths[first];
                    while (last + 1 < widths.Length && sum + widths[last + 1] <= maxWidth) sum += widths[++last];
                    int from = first, n = t.Columns.Count == 0 ? 0 : last - first + 1;
                    Func<IList<string>, string[]> band = r => Enumerable.Range(from, n).Select(c => c < r.Count ? r[c] ?? "" : "").ToArray();
                    var w = widths.Skip(from).Take(n).ToArray();
                    lines.Add(new Line { Title = t.Title ?? "" });
                    lines.Add(new Line { Cells = band(t.Columns), Widths = w, Header = true });
                    foreach (var r in t.Rows) lines.Add(new Line { Cells = band(r), Widths = w });
                    lines.Add(new Line());
                    first = last + 1;
                } while (first < widths.Length);
            }
            return lines;
        }

        /// <summary>Paints from <paramref name="startLine"/> until <paramref name="bounds"/> is full;
        /// returns the next line to paint.</summary>
        internal static int Paint(Graphics g, IList<StiRenderedTable> doc, Rectangle bounds, int startLine, Font font, out bool more)
        {
            int lineH = font.Height + 4;
            int y = bounds.Top;
            more = false;
            var lines = Layout(g, doc, font, bounds.Width);
            using (var bold = new Font(font, FontStyle.Bold))
            using (var grid = new Pen(Color.Silver))
            using (var sf = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center })
            {
                for (int line = startLine; line < lines.Count; line++)
                {
                    if (y + lineH > bounds.Bottom) { more = true; return line; }
                    var l = lines[line];
                    if (l.Title != null) g.DrawString(l.Title, bold, Brushes.Black, bounds.Left, y + 2);
                    else if (l.Cells != null)
                    {
                        int x = bounds.Left;
                        for (int c = 0; c < l.Cells.Length; c++)
                        {
                            var rc = new Rectangle(x, y, l.Widths[c], lineH);
                            if (l.Header) g.FillRectangle(Brushes.Gainsboro, rc);
                            g.DrawRectangle(grid, rc);
                            g.DrawString(l.Cells[c], l.Header ? bold : font, Brushes.Black, Rectangle.Inflate(rc, -3, 0), sf);
                            x += l.Widths[c];
                        }
                    }
                    y += lineH;
                }
            }
            return lines.Count;
        }

        /// <summary>Lines the document takes at <paramref name="maxWidth"/>.</summary>
        internal static int LineCount(Graphics g, IList<StiRenderedTable> doc, Font font, int maxWidth) => Layout(g, doc, font, maxWidth).Count;

        internal static int[] ColumnWidths(Graphics g, StiRenderedTable t, Font font, int maxWidth)
        {
            int n = Math.Max(1, t.Columns.Count);
            var w = new int[n];
            // the header is drawn bold
            using (var bold = new Font(font, FontStyle.Bold))
                for (int c = 0; c < t.Columns.Count; c++)
                {
                    float m = g.MeasureString(t.Columns[c] ?? "", bold).Width;
                    foreach (var r in t.Rows.Take(200)) if (c < r.Length) m = Math.Max(m, g.MeasureString(r[c] ?? "", font).Width);
                    w[c] = Math.Min(300, (int)m + 10);
                }
            if (t.Columns.Count == 0) w[0] = 100;
            return w;
        }
    }
}
