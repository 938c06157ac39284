/*
 * User control that wraps a date text box with a client-side calendar picker, which is Hijri or
 * Gregorian depending on IsHijri. Before render it registers a startup script that attaches the
 * picker to elements with the popupDatepicker class, which Csstext always adds to the box. The
 * entered date is kept in view state through Date, and text changes pass through GetDate, which
 * converts only a Hijri day 30 into a Gregorian date.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;

namespace Ixraro.UsersControls
{
    public partial class HijiriCalenderExtender : System.Web.UI.UserControl
    {
        /// <summary>
        /// Holds the last Csstext value; the box's class is built from it with popupDatepicker
        /// appended.
        /// </summary>
        private string csstext;


        #region Public Methods

       /// <summary>
       /// Returns empty whenever the text box is empty, even if view state still holds a date.
       /// Setting it writes both the box and view state.
       /// </summary>
       public string Date
        {
            get
            {
                if (ViewState["HijiriDate"] != null && txtDate.Text!=string.Empty)
                    return ViewState["HijiriDate"].ToString();
                else
                    return string.Empty;
            }
            set
            {
                ViewState["HijiriDate"] = txtDate.Text = value;
            }
        }
        /// <summary>
        /// This is a plain auto-property, not stored in view state, so it must be set on every
        /// request before PreRender.
        /// </summary>
        public bool IsHijri { get; set; }
        #endregion

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {

            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            AppendScript();
            base.OnPreRender(e);
        }
        #endregion

        #region Control Events
        protected void txtDate_TextChanged(object sender, EventArgs e)
        {
            // An empty box leaves Date unchanged.
            if (txtDate.Text != string.Empty)
                Date = GetDate(txtDate.Text);
        }
        #endregion

        #region private Methods
        /// <summary>
        /// Expects "day/month/year". Only a Hijri day 30 is converted to its Gregorian date, as
        /// dd/MM/yyyy (the 30th of a 29-day month is the 1st of the next month); every other
        /// input, and text that is not day/month/year in numbers, is returned unchanged.
        /// </summary>
        private string GetDate(string txtDate)
        {
             string date = string.Empty;
            string[] arr = Regex.Split(txtDate, "/");
            int dayp, month, year;
            if (arr.Length != 3 || !int.TryParse(arr[0], out dayp) || !int.TryParse(arr[1], out month) || !int.TryParse(arr[2], out year))
                return txtDate;
            if (IsHijri && dayp == 30)
            {
                HijriCalendar hcal = new HijriCalendar();
                // A month outside 1 to 12, or a year outside HijriCalendar's supported range,
                // throws ArgumentOutOfRangeException. For example, 30/2/1436 becomes day 1 of
                // month 2 of 1436 plus 29 days, written as a Gregorian date.
                DateTime dt = hcal.ToDateTime(year, month, 1, 0, 0, 0, 0).AddDays(dayp - 1);
                string dstr = dt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                return dstr;
            }
            else
            {
                return txtDate;
            }
        }       
        #endregion

        #region Public Properties
        public string Csstext
        {
            get { return csstext; }
            set { 
                csstext = value;
                // Setting Csstext replaces the box's whole class, but always keeps popupDatepicker
                // so the script can find the box.
                txtDate.CssClass = csstext  + " popupDatepicker"; 
            }
        }
        #endregion
        private void AppendScript()
        {
            StringBuilder sb = new StringBuilder();
            if (IsHijri)
            {
                // Sys.Application.add_load runs BindEvents on every client-side load, so the
                // picker is attached again after partial page updates.
                sb.Append(@"<script language=javascript type=text/javascript>
    function BindEvents() {

        $(function () {            
             $('.popupDatepicker').calendarsPicker({ calendar: $.calendars.instance('Islamic', 'ar') });
            $('.popupDatepicker').calendarsPicker({ pickerClass: 'mandatory', showTrigger: '#calImg' });
        });
    }
Sys.Application.add_load(BindEvents);
</script>");

                // Both branches register under the same type and key, so a page with several of
                // these controls gets only the first control's script, and that control's IsHijri
                // choice.
                Page.ClientScript.RegisterStartupScript(GetType(), "script", sb.ToString(), false);
            }
            else if (!IsHijri)
            {
                sb.Append(@"<script language=javascript type=text/javascript>
    function BindEvents() {

        $(function () {            
             $('.popupDatepicker').calendarsPicker({ calendar: $.calendars.instance('gregorian', 'en') });
            $('.popupDatepicker').calendarsPicker({ pickerClass: 'mandatory', showTrigger: '#calImg' });
        });
    }
Sys.Application.add_load(BindEvents);
</script>");
                Page.ClientScript.RegisterStartupScript(GetType(), "script", sb.ToString(), false);


            }
        }

    
    
    }
}
