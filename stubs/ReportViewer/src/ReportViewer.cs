// Stand-in for the Microsoft.Reporting.WinForms ReportViewer control (local mode), which no
// registry serves for .NET Framework here. It loads the embedded report definition (.rdlc), and
// shows each data set's fields from the bound data in a grid, under the report's parameters.
// Only the members the operator client uses are here.
namespace Microsoft.Reporting.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
    }

    public class LocalReport
    {
        private string m_ReportEmbeddedResource;
        private Assembly m_ResourceAssembly;

        internal List<ReportParameter> Parameters { get; } = new List<ReportParameter>();

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        /// <summary>Name of the report definition embedded in the calling assembly.</summary>
        public string ReportEmbeddedResource
        {
            get { return m_ReportEmbeddedResource; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                m_ReportEmbeddedResource = value;
                m_ResourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(x => x.Name == p.Name);
                Parameters.Add(p);
            }
        }

        internal XDocument LoadDefinition()
        {
            if (m_ReportEmbeddedResource == null)
                throw new InvalidOperationException("The report definition has not been specified.");
            using (var stream = m_ResourceAssembly.GetManifestResourceStream(m_ReportEmbeddedResource))
            {
                if (stream == null)
                    throw new InvalidOperationException("The report definition '" + m_ReportEmbeddedResource + "' is not embedded.");
                return XDocument.Load(stream);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly Label m_Header = new Label();
        private readonly TabControl m_Pages = new TabControl();

        public ReportViewer()
        {
            m_Header.Dock = DockStyle.Top;
            m_Header.AutoSize = true;
            m_Pages.Dock = DockStyle.Fill;
            Controls.Add(m_Pages);
            Controls.Add(m_Header);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>Renders the report: its parameters, then a grid per data set of the definition.</summary>
        public void RefreshReport()
        {
            XDocument definition = LocalReport.LoadDefinition();
            m_Header.Text = string.Join(Environment.NewLine, LocalReport.Parameters
                .Select(p => p.Name + ": " + string.Join(", ", p.Values.Cast<string>())));
            m_Pages.TabPages.Clear();
            foreach (XElement dataSet in definition.Descendants().Where(x => x.Name.LocalName == "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = LocalReport.DataSources.FirstOrDefault(d => d.Name == name);
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AutoGenerateColumns = false,
                    AllowUserToAddRows = false, AllowUserToDeleteRows = false };
                foreach (XElement field in dataSet.Descendants().Where(x => x.Name.LocalName == "DataField"))
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field.Value, HeaderText = field.Value });
                }
                grid.DataSource = source == null ? null : source.Value;
                var page = new TabPage(name);
                page.Controls.Add(grid);
                m_Pages.TabPages.Add(page);
            }
        }
    }
}
