/*
 * Keeps two sets of day, month and year dropdowns in step, one Gregorian and one Hijri, converting
 * between them with .NET's HijriCalendar. PreLoad hides the dropdown container, fills the year and
 * day lists on the first request and disables all six lists when Enabled is False. A change in
 * either set calls RebindAfterGregChange or RebindAfterHijriChange. That call converts the date,
 * selects the matching values in the other set, and then both dates are written into the two
 * display divs. Each postback handler also calls showpopup and navigate, so the parent's modal
 * popup and chosen tab are marked again on the response. Toggle_Click opens or closes the
 * container from the visibility PreLoad recorded, and the public Get, Set, CLear and Selected
 * members let the page read and write the dates as strings.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using AjaxControlToolkit;
namespace HijriCalenderUserControl
{
    public partial class HijriCalenderDrp : UserControl
    {
        /// <summary>
        /// Days passed to HijriCalendar.HijriAdjustment in both conversion directions; .NET accepts
        /// only -2 to 2 there and throws otherwise. It is a plain field, not kept in view state, so
        /// a value set from code lasts only the current request.
        /// </summary>
        public int Adjustmentdate
        {
            get { return _adjustmentdate; }
            set { _adjustmentdate = value; }
        }
        /// <summary>
        /// Holds the ID of a ModalPopupExtender that showpopup looks up in Parent after each
        /// postback; while it is null, the default, no popup is shown.
        /// </summary>
        public string ModalToShow 
        {
            set { modalToShow = value;}
        }
        private int _adjustmentdate;
        private string modalToShow;
        private int _futureYears;
        private string isactive = "0";
        private bool containerShown;
        /// <summary>
        /// Extra years above the current one at the top of the Gregorian list, and so also of the
        /// Hijri list. PopulateValues reads it only on the first request, so it must be set before
        /// that PreLoad runs.
        /// </summary>
        public int FutureYears
        {
            get { return _futureYears; }
            set { _futureYears = value; }
        }
        /// <summary>
        /// Chooses the parent tab that navigate marks active: "1" and "2" are handled, and any
        /// other value, including the default "0", leaves the tabs as they are.
        /// </summary>
        public string isActive
        {
            set { isactive = value; }
        }
        public enum EnabledOptions
        {
            True, False
        }
        /// <summary>
        /// Defaults to True, the first member of EnabledOptions. PreLoad checks it on every
        /// request, postbacks included, so it must be set before PreLoad to take effect.
        /// </summary>
        public EnabledOptions Enabled { get; set; }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void Page_Init(object sender, EventArgs e)
        {
            Page.PreLoad += Page_PreLoad; // a user control's Page_PreLoad is not wired automatically
        
        }
        protected void Page_PreLoad(object sender, EventArgs e)
        {
            // The dropdown container starts hidden on every request. Only Toggle_Click makes it
            // visible for that response; it reads whether the last response showed it (kept in the
            // view state) from containerShown.
            containerShown = MyContainer.Visible;
            MyContainer.Visible = false;
          
            if (!IsPostBack) // the lists keep their items in the view state
                PopulateValues();
            
            if (Enabled == EnabledOptions.False)
            {
                gregYear.Enabled = false;
                gregday.Enabled = false;
                gregMonth.Enabled = false;
                hijriDay.Enabled = false;
                hijriMonth.Enabled = false;
                hijriYear.Enabled = false;
               
            }
 

        }
        
        /// <summary>
        /// Returns dd/MM/yyyy. Day and month are parsed and re-padded, so "7" and "07" both give
        /// "07"; the year is passed through as listed. A "-1" placeholder comes out as "-01", so
        /// check Selected first.
        /// </summary>
        public string GetHijriDate()
        {
            return Convert.ToInt16(hijriDay.SelectedValue).ToString("00") + "/" + Convert.ToInt16(hijriMonth.SelectedValue).ToString("00") + "/" + hijriYear.SelectedValue;
        }
        /// <summary>
        /// Three layouts are recognised; any other string, null included, falls to the default
        /// branch and gives dd/MM/yyyy.
        /// </summary>
        public string GetHijriDate(string format)
        {
            switch (format)
            {
                case "dd/MM/yyyy":
                    return Convert.ToInt16(hijriDay.SelectedValue).ToString("00") + "/" + Convert.ToInt16(hijriMonth.SelectedValue).ToString("00") + "/" + hijriYear.SelectedValue;
                case "yyyy/MM/dd":
                    return hijriYear.SelectedValue + "/" + Convert.ToInt16(hijriMonth.SelectedValue).ToString("00") + "/" + Convert.ToInt16(hijriDay.SelectedValue).ToString("00");
                case "MM/dd/yyyy":
                    return Convert.ToInt16(hijriMonth.SelectedValue).ToString("00") + "/" + Convert.ToInt16(hijriDay.SelectedValue).ToString("00") + "/" + hijriYear.SelectedValue;
                default: return Convert.ToInt16(hijriDay.SelectedValue).ToString("00") + "/" + Convert.ToInt16(hijriMonth.SelectedValue).ToString("00") + "/" + hijriYear.SelectedValue;
            }
        }
        /// <summary>
        /// Splits value on '/' and takes the parts by position. Only dd/MM/yyyy reads the day
        /// first; yyyy/MM/dd and every other format, MM/dd/yyyy included, read the year first. Day
        /// and month go through CorrectValue to match the two-digit list values, but the year must
        /// equal a listed year exactly. A value with fewer than three parts throws at the indexing.
        /// The Gregorian lists are then filled from the Hijri date and both divs updated.
        /// </summary>
        public void SetHijriDate(string value, string format)
        {
            switch (format)
            {
                case "dd/MM/yyyy":
                    hijriDay.SelectedValue = CorrectValue(value.Split('/')[0]);
                    hijriMonth.SelectedValue = CorrectValue(value.Split('/')[1]);
                    hijriYear.SelectedValue = value.Split('/')[2];
                    RebindAfterHijriChange();
                    GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                    HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
                    return;
                case "yyyy/MM/dd":
                    hijriDay.SelectedValue = CorrectValue(value.Split('/')[2]);
                    hijriMonth.SelectedValue = CorrectValue(value.Split('/')[1]);
                    hijriYear.SelectedValue = value.Split('/')[0];
                    RebindAfterHijriChange();
                    GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                    HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
                    return;         
            }
            hijriDay.SelectedValue = CorrectValue(value.Split('/')[2]);
            hijriMonth.SelectedValue = CorrectValue(value.Split('/')[1]);
            hijriYear.SelectedValue = value.Split('/')[0];
            RebindAfterHijriChange();
            GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
            HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
        }

        /// <summary>
        /// Gregorian counterpart of GetHijriDate, with the same padding and the same "-01" result
        /// for an unset list.
        /// </summary>
        public string GetGregorianDate()
        {
            return Convert.ToInt16(gregday.SelectedValue).ToString("00") + "/" + Convert.ToInt16(gregMonth.SelectedValue).ToString("00") + "/" + gregYear.SelectedValue;
        }
        public string GetGregorianDate(string format)
        {
            switch (format)
            {
                case "dd/MM/yyyy":
                    return Convert.ToInt16(gregday.SelectedValue).ToString("00") + "/" + Convert.ToInt16(gregMonth.SelectedValue).ToString("00") + "/" + gregYear.SelectedValue;
                case "yyyy/MM/dd":
                    return gregYear.SelectedValue + "/" + Convert.ToInt16(gregMonth.SelectedValue).ToString("00") + "/" + Convert.ToInt16(gregday.SelectedValue).ToString("00");
                case "MM/dd/yyyy":
                    return Convert.ToInt16(gregMonth.SelectedValue).ToString("00") + "/" + Convert.ToInt16(gregday.SelectedValue).ToString("00") + "/" + gregYear.SelectedValue;
                default: return Convert.ToInt16(gregday.SelectedValue).ToString("00") + "/" + Convert.ToInt16(gregMonth.SelectedValue).ToString("00") + "/" + gregYear.SelectedValue;
            }
        }
        /// <summary>
        /// Mirrors SetHijriDate for the Gregorian lists, with the same positional reading and the
        /// same year-first fallback. It then converts to Hijri through RebindAfterGregChange, which
        /// may first lower the day to the month's last day.
        /// </summary>
        public void SetGregorianDate(string value, string format)
        {
            switch (format)
            {
                case "dd/MM/yyyy":
                    gregday.SelectedValue = CorrectValue(value.Split('/')[0]);
                    gregMonth.SelectedValue = CorrectValue(value.Split('/')[1]);
                    gregYear.SelectedValue = value.Split('/')[2];
                    RebindAfterGregChange();
                    GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                    HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
                    return;
                case "yyyy/MM/dd":
                    gregday.SelectedValue = CorrectValue(value.Split('/')[2]);
                    gregMonth.SelectedValue = CorrectValue(value.Split('/')[1]);
                    gregYear.SelectedValue = value.Split('/')[0];
                    RebindAfterGregChange();
                    GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                    HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
                    return;
            }
            gregday.SelectedValue = CorrectValue(value.Split('/')[2]);
            gregMonth.SelectedValue = CorrectValue(value.Split('/')[1]);
            gregYear.SelectedValue = value.Split('/')[0];
            RebindAfterGregChange();
            GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
            HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
        }
        /// <summary>
        /// Postback handler for the Gregorian lists. The conversion runs only once all three lists
        /// hold a real value. While any list is still on "-1", both divs show the two Arabic
        /// calendar-name labels instead. MyContainer stays hidden, as PreLoad left it.
        /// </summary>
        protected void greg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gregday.SelectedValue != "-1" & gregMonth.SelectedValue != "-1" & gregYear.SelectedValue != "-1")
            {
                RebindAfterGregChange();
                // Rechecks all six lists, so the divs show text only when both dates are complete.
                if (hijriDay.SelectedValue != "-1" & hijriMonth.SelectedValue != "-1" & hijriYear.SelectedValue != "-1" & gregday.SelectedValue != "-1" & gregMonth.SelectedValue != "-1" & gregYear.SelectedValue != "-1")
                {
                    GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                    HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
                }
            }
            else
            {
                GreegNewDiv.InnerHtml = " <label class='control-label'>ميلادي</label>";
                HijriNewDiv.InnerHtml = " <label class='control-label'>هجري</label>";
            }
            // These run on both branches, so the parent's popup and tab are restored even when the
            // date is incomplete.
            showpopup();
            navigate();
        }
        /// <summary>
        /// Same flow as greg_SelectedIndexChanged, with the Hijri set driving and the Gregorian set
        /// following.
        /// </summary>
        protected void hijri_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (hijriDay.SelectedValue != "-1" & hijriMonth.SelectedValue != "-1" & hijriYear.SelectedValue != "-1")
            {
                RebindAfterHijriChange();
                if (hijriDay.SelectedValue != "-1" & hijriMonth.SelectedValue != "-1" & hijriYear.SelectedValue != "-1" & gregday.SelectedValue != "-1" & gregMonth.SelectedValue != "-1" & gregYear.SelectedValue != "-1")
                {
                    GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                    HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
                }
            }
            else
            {
                GreegNewDiv.InnerHtml = " <label class='control-label'>ميلادي</label>";
                HijriNewDiv.InnerHtml = " <label class='control-label'>هجري</label>";
            }
            showpopup();
            navigate();
            
        }

        private void RebindAfterHijriChange()
        {
            // The Hijri parts are joined day/month/year, the order WorkOnHijriDate splits them in.
            string result = WorkOnHijriDate(hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue);
            // The last Hijri year listed ends in the year after the last Gregorian one: that year
            // is added on top when a date falls in it.
            if (gregYear.Items.FindByValue(result.Split('/')[2]) == null)
                gregYear.Items.Insert(1, result.Split('/')[2]);
            // WorkOnHijriDate may return the month without padding, such as "3". Parsing and
            // formatting with "00" turns it into "03" to match the list values; the day is handled
            // the same way.
            gregday.SelectedValue = Convert.ToInt16(result.Split('/')[0]).ToString("00");
            gregMonth.SelectedValue = Convert.ToInt16(result.Split('/')[1]).ToString("00");
            gregYear.SelectedValue = result.Split('/')[2];
        }
        private void RebindAfterGregChange()
        {
            // WorkOnGregDate takes year, month, day in that order. Convert.ToInt16 throws on a
            // non-numeric value, so all three lists must hold a real selection before this runs.
            // A day past the month's end (31 once the month is changed to April) becomes its last day.
            gregday.SelectedValue = Math.Min(Convert.ToInt16(gregday.SelectedValue), DateTime.DaysInMonth(Convert.ToInt16(gregYear.SelectedValue), Convert.ToInt16(gregMonth.SelectedValue))).ToString("00");
            // WorkOnGregDate answers year/month/day, so index 2 is the day and index 0 the year.
            // This is the reverse of the Hijri-to-Gregorian string. The Hijri year it yields must
            // be one of the listed years, which stop at 1318.
            string result = WorkOnGregDate(Convert.ToInt16(gregYear.SelectedValue), Convert.ToInt16(gregMonth.SelectedValue), Convert.ToInt16(gregday.SelectedValue));
            hijriDay.SelectedValue = Convert.ToInt16(result.Split('/')[2]).ToString("00");
            hijriMonth.SelectedValue = Convert.ToInt16(result.Split('/')[1]).ToString("00");
            hijriYear.SelectedValue = result.Split('/')[0];
        }

        private void SetInitialValues()
        {
            gregday.SelectedValue = DateTime.Now.Day.ToString("00");
            gregMonth.SelectedValue = DateTime.Now.Month.ToString("00");
            gregYear.SelectedValue = DateTime.Now.Year.ToString(CultureInfo.InvariantCulture);
            string result = WorkOnGregDate(Convert.ToInt16(gregYear.SelectedValue), Convert.ToInt16(gregMonth.SelectedValue), Convert.ToInt16(gregday.SelectedValue));
            hijriDay.SelectedValue = Convert.ToInt16(result.Split('/')[2]).ToString("00");
            hijriMonth.SelectedValue = Convert.ToInt16(result.Split('/')[1]).ToString("00");
            hijriYear.SelectedValue = result.Split('/')[0];

        }
        /// <summary>
        /// Selects the "-1" item in all six lists, so each list needs an item with that value.
        /// Afterwards Selected returns false.
        /// </summary>
        public void CLear()
        {
            gregday.SelectedValue = "-1";
            gregMonth.SelectedValue = "-1";
            gregYear.SelectedValue = "-1";
            hijriDay.SelectedValue = "-1";
            hijriMonth.SelectedValue = "-1";
            hijriYear.SelectedValue = "-1";
        }

        /// <summary>
        /// True only when none of the six lists is on "-1"; call it before the Get methods.
        /// </summary>
        public bool Selected()
        {
            if (gregday.SelectedValue != "-1" & gregMonth.SelectedValue != "-1" & gregYear.SelectedValue != "-1" & hijriDay.SelectedValue != "-1" & hijriMonth.SelectedValue != "-1" & hijriYear.SelectedValue != "-1")
                return true;
            else return false;
        }
        
        /// <summary>
        /// The lists are filled on the first PreLoad, and entries are added with Items.Add onto
        /// whatever the lists already hold. Years run newest first: Gregorian from now+FutureYears
        /// down to 1900, Hijri from the year of the last Gregorian day listed down to 1318.
        /// </summary>
        private void PopulateValues()
        {
            HijriCalendar hj = new HijriCalendar();

            // The stored value is the plain four-digit year, since "00" adds no padding to a
            // number with four digits.
            for (int i = DateTime.Now.Year + FutureYears; i >= 1900; i--)
            {
                gregYear.Items.Add(new ListItem { Text = i.ToString("00"), Value = i.ToString("00") });
            }
            // This uses an unadjusted HijriCalendar, so Adjustmentdate does not move this upper
            // bound.
            for (int i = hj.GetYear(new DateTime(DateTime.Now.Year + FutureYears, 12, 31)); i >= 1318; i--)
            {
                hijriYear.Items.Add(new ListItem { Text = i.ToString("00"), Value = i.ToString("00") });
            }

            // All Gregorian month lengths fit within 1 to 31; RebindAfterGregChange lowers a day
            // that is past the selected month's end.
            for (int i = 1; i <= 31; i++)
            {
                gregday.Items.Add(new ListItem { Text = i.ToString("00"), Value = i.ToString("00") });
            }
            // Hijri months have 29 or 30 days, hence 30 entries here.
            for (int i = 1; i <= 30; i++)
            {
                hijriDay.Items.Add(new ListItem { Text = i.ToString("00"), Value = i.ToString("00") });
            }
        }

        /// <summary>
        /// The string holds a Hijri date as day/month/year. The result is the matching Gregorian
        /// date as day/month/year, with the day padded to two digits but the month not.
        /// </summary>
        private string WorkOnHijriDate(string gregDate)
        {

            HijriCalendar hj = new HijriCalendar();
            string[] gd = Regex.Split(gregDate, "/");


            int dy = Convert.ToInt32(gd[0]);
            int mn = Convert.ToInt32(gd[1]);
            int yr = Convert.ToInt32(gd[2]);

            // A year with fewer than four digits takes the first two digits of the current Hijri
            // year as its leading part. Remove(2, 2) keeps those two digits. For example, with a
            // current year of 1445, "46" parses to 46 and becomes "14" + "46" = 1446.
            if (yr.ToString(CultureInfo.InvariantCulture).Length < 4)
            {
                int Yr = hj.GetYear(DateTime.Now);
                yr = Convert.ToInt32(Yr.ToString(CultureInfo.InvariantCulture).Remove(2, 2) + yr);
            }
            else
                yr = Convert.ToInt32(gd[2]);
            DateTime temp2 = HijriToGregorian(yr, mn, dy);
            string day = (temp2.Day).ToString(CultureInfo.InvariantCulture);
            string month = (temp2.Month).ToString(CultureInfo.InvariantCulture);
            string year = (temp2.Year).ToString(CultureInfo.InvariantCulture);
            if (day.Length < 2) day = "0" + day;
            if (year.Length < 4)
            {
                int Yr = DateTime.Now.Year;
                year = Yr.ToString(CultureInfo.InvariantCulture).Remove(2, 2) + year;
            }
            string GregDate = day + '/' + month + '/' + year;
            return GregDate;

        }
        /// <summary>
        /// The three arguments are read as Hijri components through the calendar overload of the
        /// DateTime constructor, with the Adjustmentdate that WorkOnGregDate applies. The day is
        /// counted from the 1st, so the 30th of a 29-day month is the 1st of the next month. The
        /// returned DateTime exposes Gregorian Day, Month and Year.
        /// </summary>
        private DateTime HijriToGregorian(int year, int month, int day)
        {
            HijriCalendar hijri = new HijriCalendar();
            hijri.HijriAdjustment = Adjustmentdate;
            DateTime hijriDate = new DateTime(year, month, 1, hijri).AddDays(day - 1);
            return hijriDate;
        }
        /// <summary>
        /// Left-pads a single digit with "0": "7" becomes "07", while "07", "12" and "0" stay as
        /// they are.
        /// </summary>
        private string CorrectValue(string number)
        {
            if (!number.StartsWith("0") & number.Length == 1)
                return "0" + number;
            return number;
        }
        /// <summary>
        /// Returns year/MM/dd with the year unpadded; for example, month 9 and day 5 give "/09/05"
        /// after the year. new DateTime throws on an impossible Gregorian date, which is why
        /// RebindAfterGregChange clamps the day before calling this.
        /// </summary>
        private string WorkOnGregDate(int yr, int mn, int dy)
        {
            HijriCalendar hj = new HijriCalendar();
            DateTime dt = new DateTime(yr, mn, dy);
            hj.HijriAdjustment = Adjustmentdate;

            return hj.GetYear(dt) + "/" + hj.GetMonth(dt).ToString("00") + "/" + hj.GetDayOfMonth(dt).ToString("00");
        }
        /// <summary>
        /// Finds the control by the ID in ModalToShow within Parent's naming container and calls
        /// Show, so it renders open on this response. The ID must name a ModalPopupExtender there.
        /// </summary>
        private void showpopup()
        {
            if (modalToShow != null)
            {
                var popup = (ModalPopupExtender)Parent.FindControl(modalToShow);
                popup.Show();
            }
        }
        /// <summary>
        /// Marks one tab pane and one tab header active in Parent and clears the rest. 1 activates
        /// pane "three" with header TabLic, and 2 activates pane "five" with header Tabpos; any
        /// other number does nothing. All fourteen controls must exist in Parent as HTML controls.
        /// </summary>
        private void ActiveTab(int num)
        {
            if (num == 1)
            {
                HtmlGenericControl one = (HtmlGenericControl)Parent.FindControl("one");
                HtmlGenericControl two = (HtmlGenericControl)Parent.FindControl("two");
                HtmlGenericControl three = (HtmlGenericControl)Parent.FindControl("three");
                HtmlGenericControl four = (HtmlGenericControl)Parent.FindControl("four");
                HtmlGenericControl five = (HtmlGenericControl)Parent.FindControl("five");
                HtmlGenericControl six = (HtmlGenericControl)Parent.FindControl("six");
                HtmlGenericControl seven = (HtmlGenericControl)Parent.FindControl("seven");

                HtmlGenericControl TabLic = (HtmlGenericControl)Parent.FindControl("TabLic");
                HtmlGenericControl TabCert = (HtmlGenericControl)Parent.FindControl("TabCert");
                HtmlGenericControl TabConnect = (HtmlGenericControl)Parent.FindControl("TabConnect");
                HtmlGenericControl Tabaddress = (HtmlGenericControl)Parent.FindControl("Tabaddress");
                HtmlGenericControl Tabpos = (HtmlGenericControl)Parent.FindControl("Tabpos");
                HtmlGenericControl TabFILS = (HtmlGenericControl)Parent.FindControl("TabFILS");
                HtmlGenericControl TabDocuments = (HtmlGenericControl)Parent.FindControl("TabDocuments");

                three.Attributes.Add("class", "tab-pane active");
                two.Attributes.Add("class", "tab-pane");
                one.Attributes.Add("class", "tab-pane");
                four.Attributes.Add("class", "tab-pane");
                five.Attributes.Add("class", "tab-pane");
                six.Attributes.Add("class", "tab-pane");
                seven.Attributes.Add("class", "tab-pane");

                TabLic.Attributes.Add("class", "active");
                // Removing the class attribute leaves these headers without the active mark.
                TabCert.Attributes.Remove("class");
                TabConnect.Attributes.Remove("class");
                Tabaddress.Attributes.Remove("class");
                Tabpos.Attributes.Remove("class");
                TabFILS.Attributes.Remove("class");
                TabDocuments.Attributes.Remove("class");
            }

            if (num == 2)
            {
                HtmlGenericControl one = (HtmlGenericControl)Parent.FindControl("one");
                HtmlGenericControl two = (HtmlGenericControl)Parent.FindControl("two");
                HtmlGenericControl three = (HtmlGenericControl)Parent.FindControl("three");
                HtmlGenericControl four = (HtmlGenericControl)Parent.FindControl("four");
                HtmlGenericControl five = (HtmlGenericControl)Parent.FindControl("five");
                HtmlGenericControl six = (HtmlGenericControl)Parent.FindControl("six");
                HtmlGenericControl seven = (HtmlGenericControl)Parent.FindControl("seven");

                HtmlGenericControl TabLic = (HtmlGenericControl)Parent.FindControl("TabLic");
                HtmlGenericControl TabCert = (HtmlGenericControl)Parent.FindControl("TabCert");
                HtmlGenericControl TabConnect = (HtmlGenericControl)Parent.FindControl("TabConnect");
                HtmlGenericControl Tabaddress = (HtmlGenericControl)Parent.FindControl("Tabaddress");
                HtmlGenericControl Tabpos = (HtmlGenericControl)Parent.FindControl("Tabpos");
                HtmlGenericControl TabFILS = (HtmlGenericControl)Parent.FindControl("TabFILS");
                HtmlGenericControl TabDocuments = (HtmlGenericControl)Parent.FindControl("TabDocuments");

                five.Attributes.Add("class", "tab-pane active");
                two.Attributes.Add("class", "tab-pane");
                one.Attributes.Add("class", "tab-pane");
                four.Attributes.Add("class", "tab-pane");
                three.Attributes.Add("class", "tab-pane");
                six.Attributes.Add("class", "tab-pane");
                seven.Attributes.Add("class", "tab-pane");

                Tabpos.Attributes.Add("class", "active");
                TabCert.Attributes.Remove("class");
                TabConnect.Attributes.Remove("class");
                Tabaddress.Attributes.Remove("class");
                TabLic.Attributes.Remove("class");
                TabFILS.Attributes.Remove("class");
                TabDocuments.Attributes.Remove("class");
            }
        }

        private void navigate ()
        {
            if(isactive =="1")
            {
                ActiveTab(1);
            }
            if (isactive == "2")
            {
                ActiveTab(2);
            }
        }

        /// <summary>
        /// Runs after PreLoad has already hidden the container. If the container was shown before,
        /// HidePanel keeps it closed and refreshes the divs. Otherwise the container is made
        /// visible for this response, and DataBind evaluates any binding expressions inside it.
        /// </summary>
        protected void Toggle_Click(object sender, EventArgs e)
        {
            showpopup();
            navigate();
            if (containerShown)
            {
                HidePanel();

            }
            else
            {
                MyContainer.Visible = true;
                MyContainer.DataBind();
            }
        }
        /// <summary>
        /// Closes the container, then writes both dates into the divs when all six lists are set,
        /// or the two calendar labels when any is not. showpopup and navigate run again here after
        /// Toggle_Click has already run them.
        /// </summary>
        private void HidePanel()
        {
            showpopup();
            navigate();
            MyContainer.Visible = false;
            if(hijriDay.SelectedValue != "-1" & hijriMonth.SelectedValue != "-1" & hijriYear.SelectedValue != "-1" & gregday.SelectedValue != "-1" & gregMonth.SelectedValue != "-1" & gregYear.SelectedValue != "-1")
            {
                GreegNewDiv.InnerText = gregday.SelectedValue + '/' + gregMonth.SelectedValue + '/' + gregYear.SelectedValue;
                HijriNewDiv.InnerText = hijriDay.SelectedValue + '/' + hijriMonth.SelectedValue + '/' + hijriYear.SelectedValue;
            }
            else
            {
                GreegNewDiv.InnerHtml = " <label class='control-label'>ميلادي</label>";
                HijriNewDiv.InnerHtml = " <label class='control-label'>هجري</label>";
            }    
             
        }

    }
}
