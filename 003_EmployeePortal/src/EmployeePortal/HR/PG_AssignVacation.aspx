<%@ Page Title="Vacation Request" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_AssignVacation" %>
<%@ Register Src="~/HijriCalenderUserControl/HijriCalenderDrp.ascx" TagPrefix="uc1" TagName="HijriCalenderDrp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadCodeBlock ID="block" runat="server">
        <script type="text/javascript">
            // The print keeps the vacation form in the session; the report viewer opens when the page comes back.
            function printVacation() { sessionStorage.setItem('openVacationForm', '1'); }
            if (sessionStorage.getItem('openVacationForm')) {
                sessionStorage.removeItem('openVacationForm');
                window.open('<%= ResolveUrl("~/Reports/PG_ReportViewer.aspx") %>', '_blank');
            }
            function showUpload() {
                if (document.getElementById('<%= DropDownList_Employees.ClientID %>').value == '-1') return true;
                document.getElementById('<%= Panel_UploadFilesPopUp.ClientID %>').style.display = 'block';
                return false;
            }
        </script>
    </telerik:RadCodeBlock>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <h3>Vacation Request / تسجيل اجازة</h3>

    <table class="form">
        <tr>
            <td><asp:Label ID="Label_Employee" runat="server" Text="Employee / الموظف" /></td>
            <td><asp:TextBox ID="TextBox_Employee_SearchByCode" runat="server" placeholder="Code / الرقم" AutoPostBack="true"
                    OnTextChanged="TextBox_Employee_SearchByCode_TextChanged" />
                <asp:DropDownList ID="DropDownList_Employees" runat="server" AppendDataBoundItems="true" AutoPostBack="true"
                    OnSelectedIndexChanged="DropDownList_Employees_SelectedIndexChanged">
                    <asp:ListItem Value="-1" Text="-- اختر --" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="DropDownList_Employees" Operator="NotEqual"
                    ValueToCompare="-1" ValidationGroup="Vacation" Text="*" /></td>
            <td><asp:Label ID="Label8" runat="server" Text="Contract / العقد" /></td>
            <td><asp:DropDownList ID="DropDownList_contract" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_contract_SelectedIndexChanged" />
                <asp:CompareValidator ID="CompareValidator4" runat="server" ControlToValidate="DropDownList_contract" Operator="NotEqual"
                    ValueToCompare="-1" ValidationGroup="Vacation" Text="*" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label2" runat="server" Text="Vacation type / نوع الاجازة" /></td>
            <td><asp:DropDownList ID="DropDownList_VacationType" runat="server" AppendDataBoundItems="true">
                    <asp:ListItem Value="-1" Text="-- اختر --" />
                </asp:DropDownList>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="DropDownList_VacationType" Operator="NotEqual"
                    ValueToCompare="-1" ValidationGroup="Vacation" Text="*" /></td>
            <td><asp:Label ID="Label6" runat="server" Text="Remaining tickets / التذاكر المتبقية" /></td>
            <td><asp:TextBox ID="txt_RestVacationTickets" runat="server" />
                <asp:TextBox ID="VacationbalanceHidden" runat="server" Style="display: none" />
                <asp:TextBox ID="Period_TxtHidden" runat="server" Style="display: none" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label_Rest_Vac_Balance" runat="server" Text="Contract vacation balance / رصيد اجازات العقد" /></td>
            <td><asp:TextBox ID="txt_Rest_Vac_Balance" runat="server" />
                <asp:LinkButton ID="LinkButton_EditVacBalance" runat="server" Text="Edit balance / تعديل الرصيد" OnClick="LinkButton_EditVacBalance_Click"
                    CausesValidation="false" /></td>
            <td><asp:Label ID="Label7" runat="server" Text="Remaining balance / الرصيد المتبقي" /></td>
            <td><asp:TextBox ID="Rest_Vac_Days" runat="server" ReadOnly="true" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label9" runat="server" Text="Period from / الفترة من" /></td>
            <td><asp:TextBox ID="PeriodFrom_Lbl" runat="server" placeholder="dd/MM/yyyy" AutoPostBack="true" OnTextChanged="PeriodFrom_Lbl_TextChanged" /></td>
            <td><asp:Label ID="Label10" runat="server" Text="Period to / الفترة الى" /></td>
            <td><asp:TextBox ID="PeriodTo_Lbl" runat="server" placeholder="dd/MM/yyyy" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label_EntryDateFrom" runat="server" Text="Vacation start / بداية الاجازة" /></td>
            <td><input type="text" id="VacationStart_Lbl2" runat="server" placeholder="dd/MM/yyyy" onserverchange="PeriodEnd_Lbl_TextChanged"
                    onchange="__doPostBack(this.name, '')" /></td>
            <td><asp:Label ID="Label1" runat="server" Text="Duration (days) / المدة" /></td>
            <td><asp:TextBox ID="TextBox_Duration" runat="server" />
                <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender8" runat="server" TargetControlID="TextBox_Duration" FilterType="Numbers" /></td>
        </tr>
        <tr>
            <td>Period / المدة</td>
            <td><asp:TextBox ID="Period_Txt" runat="server" AutoPostBack="true" OnTextChanged="Period_Txt_TextChanged" />
                <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender15" runat="server" TargetControlID="Period_Txt" FilterType="Numbers" />
                <asp:DropDownList ID="ChoosePeroidType_DDL" runat="server">
                    <asp:ListItem Value="y" Text="Days / أيام" />
                    <asp:ListItem Value="m" Text="Months / أشهر" />
                </asp:DropDownList></td>
            <td>Vacation end / نهاية الاجازة</td>
            <td><asp:Label ID="EndContract_Lbl" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblvacationallowance" runat="server" Text="تم صرف بدل الاجازة نقدا لعدد" /></td>
            <td><asp:TextBox ID="txtVacationAllowance" runat="server" OnTextChanged="txtVacationAllowance_TextChanged" /></td>
            <td>Tickets / التذاكر</td>
            <td><asp:TextBox ID="txt_NoOfTickets" runat="server" AutoPostBack="true" OnTextChanged="txt_NoOfTickets_TextChanged" />
                Family / العائلة <asp:TextBox ID="txt_NoOfFamilyTickets" runat="server" AutoPostBack="true" OnTextChanged="txt_NoOfTickets_TextChanged" /></td>
        </tr>
        <tr>
            <td colspan="4">
                <asp:CheckBox ID="CheckBox_TicketEntitiement" runat="server" Text="Ticket entitlement / استحقاق تذكرة" />
                <asp:CheckBox ID="CheckBox_Re_entryVisa" runat="server" Text="Re-entry visa / تأشيرة خروج وعودة" />
            </td>
        </tr>
    </table>
    <asp:LinkButton ID="LinkButton_Save" runat="server" Text="Save / حفظ" OnClick="LinkButton_Save_Click" ValidationGroup="Vacation" />
    <asp:LinkButton ID="LinkButton_Clear" runat="server" Text="Clear / مسح" OnClick="LinkButton_Clear_Click" CausesValidation="false" />
    <asp:LinkButton ID="LinkButton_AddVacationModel" runat="server" Text="Attach file / ارفاق ملف" OnClick="LinkButton_AddVacationModel_Click"
        OnClientClick="return showUpload();" CausesValidation="false" />

    <asp:Panel ID="Panel_UploadFilesPopUp" runat="server" CssClass="popup" Style="display: none">
        <h4 id="modalDialogLabel" runat="server">Attachment / مرفق</h4>
        <asp:Label ID="Label4" runat="server" Text="Description / الوصف" />
        <asp:TextBox ID="TextBox_FileDesc" runat="server" />
        <ajaxToolkit:AsyncFileUpload ID="FileUploadJquery" runat="server" OnUploadedComplete="FileUploadJquery_UploadedComplete" />
        <asp:LinkButton ID="LinkButton_Upload" runat="server" Text="Upload / رفع" OnClick="LinkButton_Upload_Click" CausesValidation="false" />
        <asp:LinkButton ID="btnCancel" runat="server" Text="Cancel / الغاء" OnClick="btnCancel_Click" CausesValidation="false" />
    </asp:Panel>

    <div class="search">
        <asp:Label ID="Label5" runat="server" Text="From / من" />
        <uc1:HijriCalenderDrp ID="HijirCalender_From" runat="server" />
        <asp:Label ID="Label3" runat="server" Text="To / الى" />
        <uc1:HijriCalenderDrp ID="HijirCalender_vacTo" runat="server" />
        <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" OnClick="LinkButton_Search_Click" CausesValidation="false" />
        <asp:LinkButton ID="LinkButton1" runat="server" Text="Clear / مسح" OnClick="LinkButton_Clear_Click" CausesValidation="false" />
    </div>

    <asp:GridView ID="GridView_Vacation" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" DataKeyNames="Vac_ID"
        OnPageIndexChanging="GridView_Vacation_PageIndexChanging" OnRowDataBound="GridView_Vacation_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# Eval("Vacation_Type.Vac_Type_Name") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Vac_Date_Start" HeaderText="From / من" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:TemplateField HeaderText="Employee / الموظف" Visible="false">
                <ItemTemplate><%# Eval("Employee.Emp_First_Name") %> <%# Eval("Employee.Emp_Middle_Name") %> <%# Eval("Employee.Emp_Last_Name") %></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Employee / الموظف" Visible="false">
                <ItemTemplate><%# Eval("Employee.Emp_First_Name") %> <%# Eval("Employee.Emp_Last_Name") %></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Vac_Date_End" HeaderText="To / الى" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:BoundField DataField="Vac_Duration" HeaderText="Days / الايام" />
            <asp:BoundField DataField="NoOfTickets" HeaderText="Tickets / التذاكر" />
            <asp:BoundField DataField="NoOfFamilyTickets" HeaderText="Family tickets / تذاكر العائلة" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButton_GeidEdit" runat="server" Text="Edit / تعديل" CommandArgument='<%# Eval("Vac_ID") %>'
                        OnClick="LinkButton_GeidEdit_Click" CausesValidation="false" />
                    <asp:LinkButton ID="LinkButton_Geiddelete" runat="server" Text="Delete / حذف" CommandArgument='<%# Eval("Vac_ID") %>'
                        OnClick="LinkButton_Geiddelete_Click" OnClientClick="return confirm('Delete? / حذف؟');" CausesValidation="false" />
                    <asp:LinkButton ID="lnk_GV_PrintVacation" runat="server" Text="Print / طباعة" CommandArgument='<%# Eval("Vac_ID") %>'
                        OnClick="lnk_GV_PrintVacation_Click" OnClientClick="printVacation();" CausesValidation="false" />
                    <asp:LinkButton ID="LinkButton_ShowWorkDirectly" runat="server" Text="Back to work / مباشرة" CommandArgument='<%# Eval("Vac_ID") %>'
                        OnClick="LinkButton_ShowWorkDirectly_Click" CausesValidation="false" />
                    <asp:LinkButton ID="LinkButton_VacationLiquidation" runat="server" Text="Liquidation / تصفية" CommandArgument='<%# Eval("Vac_ID") %>'
                        OnClick="LinkButton_VacationLiquidation_Click" CausesValidation="false" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <asp:Panel ID="Panel_AddWorkDecision" runat="server" CssClass="popup">
        <h4>Back to work date / تاريخ مباشرة العمل</h4>
        <uc1:HijriCalenderDrp ID="HijriCalender_WorkDecisionDate" runat="server" />
        <asp:LinkButton ID="LinkButton_WorkDirectly" runat="server" Text="Save / حفظ" OnClick="LinkButton_WorkDirectly_Click" CausesValidation="false" />
    </asp:Panel>
    <asp:Button ID="virtualButtonContac" runat="server" Style="display: none" CausesValidation="false" />
</asp:Content>
