namespace HRMS_CMS.AdminCP.UserControls
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Globalization;

    public partial class HijiriCalenderExtender : System.Web.UI.UserControl
    {
        /// <summary>
        /// Set True if the extender contains Hijri Date as a value 
        /// </summary>
        public bool IsHijriDate
        {
            get
            {
                if (ViewState["IsHijri"] != null)
                {
                    bool control = Convert.ToBoolean(ViewState["IsHijri"]);
                    return control;
                }
                else return false;
            }
            set
            {
                ViewState["IsHijri"] = value;
            }
        }

        /// <summary>
        ///It will get the date of the UserControl
        /// </summary>
        public string Date
        {
            get
            {

                if (ViewState["HijiriDate"] != null && txtDate.Text != string.Empty)
                {
                    string control = ViewState["HijiriDate"].ToString();
                    return control;
                }
                return string.Empty;
            }
            set
            {
                ViewState["HijiriDate"] = txtDate.Text = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnPreRender(EventArgs e)
        {
            this.AppendScript();
            base.OnPreRender(e);
        }

        protected void txtDate_TextChanged(object sender, EventArgs e)
        {
            if (txtDate.Text != string.Empty)
            {
                Date = GetDate(txtDate.Text);
            }
        }

        /// <summary>
        /// if the date is a Hijri '30' then will return the converted date as dd/MM/yyyy
        /// (the 30th of a 29-day month is the 1st of the next month)
        /// otherwise, or if the text is not day/month/year in numbers, will return the text date
        /// </summary>
        /// <param name="txtDate"></param>
        /// <returns></returns>
        private string GetDate(string txtDate)
        {
            string[] parts = Regex.Split(txtDate, @"/");
            int Day, Month, Year;
            if (parts.Length != 3 || !int.TryParse(parts[0], out Day) || !int.TryParse(parts[1], out Month) || !int.TryParse(parts[2], out Year))
                return txtDate;
            if (IsHijriDate && Day == 30)
            {
                HijriCalendar hd = new HijriCalendar();
                DateTime Date = hd.ToDateTime(Year, Month, 1, 0, 0, 0, 0).AddDays(Day - 1);

                return Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            }
            else
                return txtDate;
        }

        /// <summary>
        /// set the css class for the textbox which will call the extender
        /// </summary>
        string csstext;

        public string Csstext
        {
            get { return csstext; }
            set
            {
                csstext = value;
                txtDate.CssClass = csstext + " popupDatepicker";
            }
        }

        private void AppendScript()
        {
            // The StringBuilder Class represents a mutable string of characters
            StringBuilder sb = new StringBuilder();
            //if the value is true will append the Hijri Calender with the extender 
            if (IsHijriDate)
            {               
                sb.Append("<script language=javascript type=text/javascript>" +
                    "\r\n    function BindEvents() {" +
                               "\r\n\r\n        $(function () {            " +
                               "\r\n             $('.popupDatepicker').calendarsPicker({ calendar: $.calendars.instance('Islamic', 'ar') });" +
                               "\r\n            $('.popupDatepicker').calendarsPicker({ pickerClass: 'mandatory', showTrigger: '#calImg' });" +
                               "\r\n        });" +
                               "\r\n    }" +
                    "\r\nSys.Application.add_load(BindEvents);" + 
                    "\r\n</script>");


                Page.ClientScript.RegisterStartupScript(GetType(),
               "script", sb.ToString(), false);
            }
                     
            //if the value is false will append the Gre Calender with the extender 
            if (!IsHijriDate) 
            {             
                sb.Append("<script language=javascript type=text/javascript>" +
                    "\r\n    function BindEvents() {" +
                               "\r\n\r\n        $(function () {            " +
                               "\r\n             $('.popupDatepicker').calendarsPicker({ calendar: $.calendars.instance('gregorian', 'en') });" +
                               "\r\n            $('.popupDatepicker').calendarsPicker({ pickerClass: 'mandatory', showTrigger: '#calImg' });" +
                               "\r\n        });" +
                               "\r\n    }" +
                    "\r\nSys.Application.add_load(BindEvents);" +
                    "\r\n</script>");

                Page.ClientScript.RegisterStartupScript(GetType(),
               "script", sb.ToString(), false);
            }
        }
    }
}
