// Stand-in for DevExpress XtraReports (no version is served): the report classes' base types with the members that
// the portal's code and report classes call, and the web viewer that shows a report plainly: its parameters and
// labels, its data rows as an HTML table, then its subreports.
namespace DevExpress.XtraReports.Parameters
{
    using System.Collections.ObjectModel;
    using System.Linq;

    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter of that name, or null.</summary>
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }

        public void AddRange(Parameter[] parameters)
        {
            foreach (Parameter parameter in parameters)
                Add(parameter);
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraReports.Parameters;

    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    /// <summary>A report: its parameters, the labels and subreports that a report class declares as fields, and its data rows.</summary>
    public class XtraReport
    {
        private readonly ParameterCollection parameters = new ParameterCollection();

        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        public ParameterCollection Parameters
        {
            get { return parameters; }
        }
    }
}

namespace DevExpress.XtraReports.Web
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DevExpress.XtraReports.UI;

    /// <summary>Shows its Report plainly; it shows nothing without one.</summary>
    public class ReportViewer : WebControl
    {
        public XtraReport Report { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Report != null)
                RenderReport(writer, Report);
        }

        private static void RenderReport(HtmlTextWriter writer, XtraReport report)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "report " + report.GetType().Name);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            foreach (var parameter in report.Parameters)
                RenderLine(writer, "parameter", parameter.Description ?? parameter.Name, parameter.Value);
            // Labels and subreports are found by reflecting over the report class's fields, so a
            // control held only in a local or a collection is not shown; DevExpress instead lays
            // out each control placed in the report's bands.
            var controls = report.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => typeof(XRControl).IsAssignableFrom(f.FieldType)).Select(f => (XRControl)f.GetValue(report)).Where(c => c != null).ToList();
            foreach (var label in controls.OfType<XRLabel>())
                RenderLine(writer, "label", null, label.Text);
            // DataMember is ignored here: only a DataTable or a plain enumerable gives rows, so a
            // DataSet source, which is not enumerable, shows no table, whereas XtraReports binds
            // the table that DataMember names.
            RenderRows(writer, report.DataSource);
            foreach (var subreport in controls.OfType<XRSubreport>().Where(s => s.ReportSource != null))
                RenderReport(writer, subreport.ReportSource);
            writer.RenderEndTag();
        }

        private static void RenderLine(HtmlTextWriter writer, string cssClass, string caption, object value)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            writer.RenderBeginTag(HtmlTextWriterTag.P);
            if (caption != null)
                writer.WriteEncodedText(caption + ": ");
            writer.WriteEncodedText(Convert.ToString(value));
            writer.RenderEndTag();
        }

        /// <summary>A table of the rows, with a column for each property of a plain value (text, number, date).</summary>
        private static void RenderRows(HtmlTextWriter writer, object dataSource)
        {
            var table = dataSource as DataTable;
            IEnumerable rows = table != null ? table.Rows : dataSource as IEnumerable;
            if (rows == null || dataSource is string)
                return;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rows");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            PropertyInfo[] columns = null;
            foreach (object row in rows)
            {
                if (table == null && columns == null)
                {
                    columns = row.GetType().GetProperties().Where(p => IsPlain(p.PropertyType) && p.GetIndexParameters().Length == 0).ToArray();
                    RenderRow(writer, HtmlTextWriterTag.Th, columns.Select(c => (object)c.Name));
                }
                else if (table != null && columns == null)
                {
                    columns = new PropertyInfo[0];
                    RenderRow(writer, HtmlTextWriterTag.Th, table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName));
                }
                RenderRow(writer, HtmlTextWriterTag.Td, table != null ? ((DataRow)row).ItemArray : columns.Select(c => c.GetValue(row)));
            }
            writer.RenderEndTag();
        }

        private static void RenderRow(HtmlTextWriter writer, HtmlTextWriterTag cellTag, System.Collections.Generic.IEnumerable<object> cells)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (object cell in cells)
            {
                writer.RenderBeginTag(cellTag);
                writer.WriteEncodedText(Convert.ToString(cell));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private static bool IsPlain(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(TimeSpan) || type == typeof(Guid);
        }
    }

    /// <summary>The viewer's toolbar: the browser's own print serves here.</summary>
    public class ReportToolbar : WebControl
    {
        public string ReportViewerID { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            // Only a print link, and ReportViewerID is never read; the DevExpress toolbar drives
            // the viewer it names, with paging and export.
            writer.Write("<a href=\"javascript:window.print()\">Print</a>");
        }
    }
}
