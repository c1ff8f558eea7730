// Stand-in for Microsoft.Reporting.WinForms (ReportViewer, not served here). ReportViewer is a renderer, so
// this is a plain control: LocalReport reads the data set and parameter names from the .rdl/.rdlc it is
// given (failing with LocalProcessingException when the file is missing, a parameter is not declared or a
// data set was not supplied), and RefreshReport shows the parameters and the rows of each data set, limited
// to the report's fields, in plain grids.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message, Exception? inner = null) : base(message, inner) { }
    }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value, bool visible = true) { Name = name; Values.Add(value); Visible = visible; }
        public string Name { get; set; }
        public List<string> Values { get; } = new();
        public bool Visible { get; set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public sealed class ServerReport
    {
        public string? BearerToken { get; set; }
    }

    public sealed class LocalReport
    {
        internal sealed class Definition
        {
            internal readonly Dictionary<string, List<string>> DataSets = new(); // data set -> data fields, in order
            internal readonly HashSet<string> Parameters = new();
        }

        internal readonly Dictionary<string, string> ParameterValues = new();
        public string? ReportPath { get; set; }
        /// <summary>
        /// This is stored only and no image is ever drawn here, unlike the real viewer, where it
        /// lets a report load images from outside itself.
        /// </summary>
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new();

        /// <summary>Backslashes are read as path separators, so appPath + @"\report\x.rdl" resolves on Linux too.</summary>
        internal string? ResolvedPath => ReportPath == null ? null
            : Path.DirectorySeparatorChar == '/' ? ReportPath.Replace('\\', '/') : ReportPath;

        internal Definition Load()
        {
            if (string.IsNullOrEmpty(ReportPath)) throw new LocalProcessingException("An error occurred during local report processing.", new InvalidOperationException("The report definition for report '' has not been specified"));
            if (!File.Exists(ResolvedPath)) throw new LocalProcessingException("An error occurred during local report processing.", new FileNotFoundException("Could not find file '" + ReportPath + "'.", ReportPath));
            try
            {
                var xml = XDocument.Load(ResolvedPath);
                var def = new Definition();
                foreach (var ds in xml.Descendants().Where(e => e.Name.LocalName == "DataSet"))
                    def.DataSets[(string)ds.Attribute("Name")!] = ds.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).ToList();
                foreach (var p in xml.Descendants().Where(e => e.Name.LocalName == "ReportParameter"))
                    def.Parameters.Add((string)p.Attribute("Name")!);
                return def;
            }
            catch (Exception ex)
            {
                throw new LocalProcessingException("An error occurred during local report processing.", new InvalidOperationException("The definition of the report '" + ReportPath + "' is invalid. " + ex.Message, ex));
            }
        }

        public void SetParameters(ReportParameter parameter) => SetParameters(new[] { parameter });

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            var def = Load();
            var list = parameters.ToList();
            foreach (var p in list)
            {
                if (!def.Parameters.Contains(p.Name))
                    throw new LocalProcessingException("An error occurred during local report processing.", new ArgumentException("An attempt was made to set a report parameter '" + p.Name + "' that is not defined in this report."));
                if (list.Count(x => x.Name == p.Name) > 1)
                    throw new LocalProcessingException("An error occurred during local report processing.", new ArgumentException("The report parameter '" + p.Name + "' was set more than once."));
            }
            foreach (var p in list) ParameterValues[p.Name] = string.Join(", ", p.Values);
        }

        /// <summary>Checks the report against the data sources given; throws as the real processing would.</summary>
        public void Refresh()
        {
            // Only data sets are checked. A declared parameter left without a value passes here,
            // while real processing fails when it has neither a value nor a default.
            var def = Load();
            foreach (var name in def.DataSets.Keys)
                if (!DataSources.Any(d => d.Name == name))
                    throw new LocalProcessingException("An error occurred during local report processing.", new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'."));
        }

        /// <summary>The rows of a data source value (DataTable, DataView, BindingSource or a list of objects) as a table.</summary>
        internal static DataTable ToTable(object? value)
        {
            switch (value)
            {
                case DataTable t: return t;
                case DataView v: return v.ToTable();
                case BindingSource b: return ToTable(b.List);
                case IEnumerable e:
                    var items = e.Cast<object>().ToList();
                    var table = new DataTable();
                    if (items.Count == 0) return table;
                    var props = TypeDescriptor.GetProperties(items[0]);
                    foreach (PropertyDescriptor p in props) table.Columns.Add(p.Name, typeof(object));
                    foreach (var item in items) table.Rows.Add(props.Cast<PropertyDescriptor>().Select(p => p.GetValue(item)).ToArray());
                    return table;
                default: return new DataTable();
            }
        }
    }

    public class ReportViewer : UserControl
    {
        readonly DataGridView parameters = NewGrid();
        readonly Panel body = new() { Dock = DockStyle.Fill, AutoScroll = true };
        readonly Label message = new() { Dock = DockStyle.Top, AutoSize = false, Height = 24, TextAlign = ContentAlignment.MiddleLeft };

        public ReportViewer()
        {
            parameters.Dock = DockStyle.Top;
            parameters.Height = 140;
            Controls.Add(body);
            Controls.Add(parameters);
            Controls.Add(message);
        }

        public ProcessingMode ProcessingMode { get; set; } = ProcessingMode.Local;
        public LocalReport LocalReport { get; } = new();
        public ServerReport ServerReport { get; } = new();
        /// <summary>
        /// This is stored only: this viewer has no toolbar and exports nothing, whereas the real
        /// one shows or hides its export button with it.
        /// </summary>
        public bool ShowExportButton { get; set; } = true;

        static DataGridView NewGrid() => new()
        {
            ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, BackgroundColor = SystemColors.Window
        };

        /// <summary>Shows what the report would hold: its parameters and, per data set, the rows limited to the report's fields.</summary>
        public void RefreshReport()
        {
            if (InvokeRequired) { BeginInvoke(new Action(RefreshReport)); return; }
            body.Controls.Clear();
            parameters.DataSource = null;
            try
            {
                // ProcessingMode is not consulted, so LocalReport is used even in Remote mode,
                // where the real viewer renders ServerReport instead.
                LocalReport.Refresh();
                var def = LocalReport.Load();
                message.Text = Path.GetFileName(LocalReport.ResolvedPath);
                var pt = new DataTable();
                pt.Columns.Add("Parameter");
                pt.Columns.Add("Value");
                foreach (var kv in LocalReport.ParameterValues) pt.Rows.Add(kv.Key, kv.Value);
                parameters.DataSource = pt;
                foreach (var ds in def.DataSets.Reverse())
                {
                    var source = LocalReport.ToTable(LocalReport.DataSources.First(d => d.Name == ds.Key).Value);
                    var fields = ds.Value.Where(f => source.Columns.Contains(f)).ToArray();
                    var shown = fields.Length > 0 ? new DataView(source).ToTable(false, fields) : source;
                    var grid = NewGrid();
                    grid.Dock = def.DataSets.Count == 1 ? DockStyle.Fill : DockStyle.Top;
                    if (def.DataSets.Count > 1) grid.Height = 250;
                    grid.DataSource = shown;
                    body.Controls.Add(grid);
                }
            }
            catch (LocalProcessingException ex)
            {
                // Like the real viewer, processing errors are shown in the viewer area.
                message.Text = ex.Message + " " + ex.InnerException?.Message;
            }
        }
    }
}
