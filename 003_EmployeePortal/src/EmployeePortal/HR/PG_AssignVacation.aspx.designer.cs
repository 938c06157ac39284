namespace EmployeePortal.HR
{
    public partial class PG_AssignVacation
    {
        protected global::Telerik.Web.UI.RadCodeBlock block;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
        protected global::System.Web.UI.WebControls.Label Label_Employee;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Employee_SearchByCode;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_Employees;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_VacationType;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Duration;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender8;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList_contract;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator4;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txt_RestVacationTickets;
        protected global::System.Web.UI.WebControls.TextBox VacationbalanceHidden;
        protected global::System.Web.UI.WebControls.TextBox Period_TxtHidden;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_EditVacBalance;
        protected global::System.Web.UI.WebControls.Label Label_EntryDateFrom;
        protected global::System.Web.UI.HtmlControls.HtmlInputText VacationStart_Lbl2;
        protected global::System.Web.UI.WebControls.TextBox Period_Txt;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender15;
        protected global::System.Web.UI.WebControls.DropDownList ChoosePeroidType_DDL;
        protected global::System.Web.UI.WebControls.Label EndContract_Lbl;
        protected global::System.Web.UI.WebControls.Label lblvacationallowance;
        protected global::System.Web.UI.WebControls.TextBox txtVacationAllowance;
        protected global::System.Web.UI.WebControls.TextBox txt_NoOfTickets;
        protected global::System.Web.UI.WebControls.Label Label_Rest_Vac_Balance;
        protected global::System.Web.UI.WebControls.TextBox txt_Rest_Vac_Balance;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox Rest_Vac_Days;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox PeriodFrom_Lbl;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.TextBox PeriodTo_Lbl;
        protected global::System.Web.UI.WebControls.TextBox txt_NoOfFamilyTickets;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox_TicketEntitiement;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox_Re_entryVisa;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Clear;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Save;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_AddVacationModel;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::HijriCalenderUserControl.HijriCalenderDrp HijirCalender_From;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::HijriCalenderUserControl.HijriCalenderDrp HijirCalender_vacTo;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Search;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.Panel Panel_UploadFilesPopUp;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl modalDialogLabel;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox TextBox_FileDesc;
        protected global::AjaxControlToolkit.AsyncFileUpload FileUploadJquery;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_Upload;
        protected global::System.Web.UI.WebControls.LinkButton btnCancel;
        protected global::System.Web.UI.WebControls.GridView GridView_Vacation;
        protected global::System.Web.UI.WebControls.Panel Panel_AddWorkDecision;
        protected global::HijriCalenderUserControl.HijriCalenderDrp HijriCalender_WorkDecisionDate;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton_WorkDirectly;
        protected global::System.Web.UI.WebControls.Button virtualButtonContac;
    }
}
