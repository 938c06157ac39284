using System;
using System.Globalization;

namespace EmployeePortal.HR.UserControl
{
    /// <summary>
    /// A Gregorian date typed as dd/MM/yyyy. An empty or unreadable date is DateTime.MinValue.
    /// </summary>
    public partial class HijriGregDatePicker : System.Web.UI.UserControl
    {
        private static readonly CultureInfo English = new CultureInfo("en-US");

        public DateTime SelectedCalendareDate
        {
            get
            {
                DateTime date;
                return DateTime.TryParseExact(TextBox_Date.Text.Trim(), "dd/MM/yyyy", English, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            }
            set { TextBox_Date.Text = value == DateTime.MinValue ? "" : value.ToString("dd/MM/yyyy", English); }
        }

        /// <summary>The date as dd/MM/yyyy, or "" when none is chosen.</summary>
        public string getGregorianDateText
        {
            get { return SelectedCalendareDate == DateTime.MinValue ? "" : SelectedCalendareDate.ToString("dd/MM/yyyy", English); }
        }

        public void Clear()
        {
            TextBox_Date.Text = "";
        }

        /// <summary>Raised when the user changes the date; with a handler, the date posts back as soon as it is typed.</summary>
        public event EventHandler TextChanged;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            TextBox_Date.AutoPostBack = TextChanged != null;
            TextBox_Date.TextChanged += (sender, args) => TextChanged?.Invoke(this, args);
        }
    }
}
