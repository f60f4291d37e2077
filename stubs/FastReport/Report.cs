// Stand-in for the FastReport report engine, which isn't served here: a plain replacement with only the members the
// attendance program calls. A report file (.frx) here is a small XML file:
//   <Report Title="…"><Connection ConnectionString="" />
//     <TableDataSource Alias="tbl" SelectCommand="SELECT … WHERE UzivatelID = @UzivatelID">
//       <Parameter Name="UzivatelID" Expression="intUzivatelID" /></TableDataSource>
//     <Parameter Name="strFirma" /></Report>
// Each data source runs its SelectCommand through SqlClient on the report's connection, with its parameters taken from
// the report parameters. Show opens a plain preview window (title, parameters, each data source's rows); Print writes
// the same as text into the folder named by the appSetting "FastReportPrintFolder" (default: Print beside the program),
// since there is no printer here.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64, PageSetup = 128,
        Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048, Design = 4096, CopyPage = 8192,
        DeletePage = 16384, About = 32768, All = 65535
    }

    public class Report : System.ComponentModel.Component
    {
        public Dictionary Dictionary { get; } = new Dictionary();
        public string Title { get; private set; } = string.Empty;
        public string FileName { get; private set; } = string.Empty;
        // parameter name (dotted names as given) → value, in the order the report file declares them, then as set
        public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void Load(string fileName)
        {
            FileName = fileName;
            var doc = XDocument.Load(fileName);
            Title = (string)doc.Root.Attribute("Title") ?? Path.GetFileNameWithoutExtension(fileName);
            foreach (var c in doc.Root.Elements("Connection"))
                Dictionary.Connections.Add(new DataConnectionBase { ConnectionString = (string)c.Attribute("ConnectionString") ?? "" });
            foreach (var t in doc.Root.Elements("TableDataSource"))
                Dictionary.DataSources.Add(new TableDataSource
                {
                    Alias = (string)t.Attribute("Alias"),
                    SelectCommand = (string)t.Attribute("SelectCommand"),
                    CommandParameters = t.Elements("Parameter").ToDictionary(p => (string)p.Attribute("Name"), p => (string)p.Attribute("Expression"))
                });
            foreach (var p in doc.Root.Elements("Parameter"))
                Parameters[(string)p.Attribute("Name")] = null;
        }

        public DataSourceBase GetDataSource(string alias) =>
            Dictionary.DataSources.FirstOrDefault(d => string.Equals(d.Alias, alias, StringComparison.OrdinalIgnoreCase));

        public void SetParameterValue(string complexName, object value) => Parameters[complexName] = value;

        // Runs every data source of the report and returns its rows.
        public List<DataTable> GetData()
        {
            var tables = new List<DataTable>();
            using (var cn = new SqlConnection(Dictionary.Connections.Count > 0 ? Dictionary.Connections[0].ConnectionString : ""))
            {
                cn.Open();
                foreach (TableDataSource ds in Dictionary.DataSources)
                {
                    var cmd = new SqlCommand(ds.SelectCommand, cn);
                    foreach (var p in ds.CommandParameters)
                        cmd.Parameters.AddWithValue("@" + p.Key, Parameters.TryGetValue(p.Value ?? p.Key, out var v) && v != null ? v : DBNull.Value);
                    var table = new DataTable(ds.Alias);
                    new SqlDataAdapter(cmd).Fill(table);
                    tables.Add(table);
                }
            }
            return tables;
        }

        // The report as text: title, parameters, each data source with its rows.
        public string ToText()
        {
            var sb = new StringBuilder();
            sb.AppendLine(Title).AppendLine(new string('=', Title.Length));
            foreach (var p in Parameters) sb.AppendLine(p.Key + ": " + p.Value);
            foreach (var t in GetData())
            {
                sb.AppendLine().AppendLine("[" + t.TableName + "]");
                sb.AppendLine(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in t.Rows) sb.AppendLine(string.Join("\t", r.ItemArray));
            }
            return sb.ToString();
        }

        public void Show()
        {
            using (var frm = new Form { Text = Title, Width = 900, Height = 650, StartPosition = FormStartPosition.CenterScreen, Name = "PreviewForm" })
            {
                var tabs = new TabControl { Dock = DockStyle.Fill };
                const DataGridViewAutoSizeColumnsMode auto = DataGridViewAutoSizeColumnsMode.AllCells;
                var par = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, ColumnCount = 2, AutoSizeColumnsMode = auto };
                foreach (var p in Parameters) par.Rows.Add(p.Key, p.Value);
                tabs.TabPages.Add(new TabPage("Parametry") { Controls = { par } });
                foreach (var t in GetData())
                    tabs.TabPages.Add(new TabPage(t.TableName) { Controls = { new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = auto, DataSource = t } } });
                tabs.SelectedIndexChanged += (s, e) => ((DataGridView)tabs.SelectedTab.Controls[0]).AutoResizeColumns();
                frm.Controls.Add(tabs);
                frm.Controls.Add(new Label { Text = Title, Dock = DockStyle.Top, Height = 30, Font = new System.Drawing.Font(frm.Font.FontFamily, 12, System.Drawing.FontStyle.Bold) });
                frm.ShowDialog();
            }
        }

        public void Print()
        {
            string folder = ConfigurationManager.AppSettings["FastReportPrintFolder"];
            if (string.IsNullOrEmpty(folder)) folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Path.GetFileNameWithoutExtension(FileName) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt"), ToText(), Encoding.UTF8);
        }
    }
}

namespace FastReport.Data
{
    public class DataConnectionBase
    {
        public string ConnectionString { get; set; }
    }

    public class DataSourceBase
    {
        public string Alias { get; set; }
    }

    public class TableDataSource : DataSourceBase
    {
        public string SelectCommand { get; set; }
        internal Dictionary<string, string> CommandParameters = new Dictionary<string, string>();
    }

    public class Dictionary
    {
        public List<DataConnectionBase> Connections { get; } = new List<DataConnectionBase>();
        public List<DataSourceBase> DataSources { get; } = new List<DataSourceBase>();
    }
}

namespace FastReport.Utils
{
    public static class Res
    {
        // The localisation file of the preview's own texts; the plain preview has none to translate.
        public static void LoadLocale(string fileName) { }
    }

    public class PreviewSettings
    {
        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;
    }

    public static class Config
    {
        public static PreviewSettings PreviewSettings { get; } = new PreviewSettings();
    }
}
