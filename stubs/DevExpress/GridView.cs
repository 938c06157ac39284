// Stand-in for the DevExpress web grid (DevExpress.Web.ASPxGridView; no version is served): the members that the
// portal's code calls, over a list of row objects.
namespace DevExpress.Web.ASPxGridView
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class GridViewColumn
    {
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
    }

    public class ASPxGridView : WebControl
    {
        private readonly List<GridViewColumn> visibleColumns = new List<GridViewColumn>();

        public IList DataSource { get; set; }

        public List<GridViewColumn> VisibleColumns
        {
            get { return visibleColumns; }
        }

        public int VisibleRowCount
        {
            get { return DataSource == null ? 0 : DataSource.Count; }
        }

        /// <summary>The value of the field on the row at that index.</summary>
        public object GetRowValues(int visibleIndex, string fieldName)
        {
            return DataBinder.Eval(DataSource[visibleIndex], fieldName);
        }
    }
}
