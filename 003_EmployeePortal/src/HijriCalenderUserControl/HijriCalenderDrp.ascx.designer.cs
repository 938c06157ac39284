namespace HijriCalenderUserControl
{
    public partial class HijriCalenderDrp
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelDates;

        protected global::System.Web.UI.WebControls.Panel Panel_view;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl GreegNewDiv;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl HijriNewDiv;

        protected global::System.Web.UI.WebControls.LinkButton Toggle;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MyContainer;

        protected global::System.Web.UI.WebControls.DropDownList gregYear;

        protected global::System.Web.UI.WebControls.DropDownList gregMonth;

        protected global::System.Web.UI.WebControls.DropDownList gregday;

        protected global::System.Web.UI.WebControls.DropDownList hijriYear;

        protected global::System.Web.UI.WebControls.DropDownList hijriMonth;

        protected global::System.Web.UI.WebControls.DropDownList hijriDay;
    }
}
