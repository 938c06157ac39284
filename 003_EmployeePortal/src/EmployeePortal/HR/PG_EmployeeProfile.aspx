<%@ Page Title="My Profile" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.PgEmployeeProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <asp:Label ID="Label_1" runat="server" Text="My Profile / الملف الشخصي" Font-Bold="true" />

    <div class="photo">
        <asp:Image ID="EmpProfilePhoto" runat="server" Width="120" AlternateText="photo" />
        <asp:Button ID="BtnChangePhoto" runat="server" Text="Change photo / تغيير الصورة" OnClick="BtnChangePhoto_Click" CausesValidation="false" />
    </div>
    <asp:Button ID="virtualButtonContac" runat="server" Style="display: none" CausesValidation="false" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_UploadPhoto" runat="server" TargetControlID="virtualButtonContac" PopupControlID="Panel_UploadPhoto" />
    <asp:Panel ID="Panel_UploadPhoto" runat="server" CssClass="popup">
        <asp:Label ID="Label22" runat="server" Text="Photo / الصورة" />
        <asp:FileUpload ID="FileUploadControl" runat="server" />
        <asp:LinkButton ID="LinkButton_Upload" runat="server" Text="Upload / رفع" OnClick="LinkButton_Upload_Click" CausesValidation="false" />
    </asp:Panel>

    <table class="data">
        <tr><td>Name / الاسم</td><td><asp:Label ID="Label_FullName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label121" runat="server" Text="Code / الرقم" /></td><td><asp:Label ID="Label_EmpCode" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label7" runat="server" Text="Nationality / الجنسية" /></td><td><asp:Label ID="Label_Nationality" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label2" runat="server" Text="Gender / النوع" /></td><td><asp:Label ID="Label_Gender" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label3" runat="server" Text="Marital status / الحالة الاجتماعية" /></td><td><asp:Label ID="Label_MaritalStatus" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label5" runat="server" Text="Birth date / تاريخ الميلاد" /></td><td><asp:Label ID="Label_DOB" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label4" runat="server" Text="Academic grade / المؤهل" /></td><td><asp:Label ID="Label_AcademicGradeID" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label12" runat="server" Text="Status / الحالة" /></td><td>
            <asp:Label ID="Label_IsUnderTraining" runat="server" Text="Under training" /> <asp:CheckBox ID="CheckBox_IsUnderTraining" runat="server" Enabled="false" />
            <asp:Label ID="Label_IsUnderTesting" runat="server" Text="Under testing" /> <asp:CheckBox ID="CheckBox_IsUnderTesting" runat="server" Enabled="false" />
            <asp:Label ID="Label_IsHRDF" runat="server" Text="HRDF" /> <asp:CheckBox ID="CheckBox_IsHRDF" runat="server" Enabled="false" /></td></tr>
        <tr><td colspan="2"><asp:Label ID="Labeld" runat="server" Text="Documents / الوثائق" Font-Bold="true" /></td></tr>
        <tr><td><asp:Label ID="Label14" runat="server" Text="Iqama no. / رقم الإقامة" /></td><td><asp:Label ID="Label_IqamaNo" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label16" runat="server" Text="Iqama expiry / انتهاء الإقامة" /></td><td><asp:Label ID="Label_IqamaExpirationDate" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label8" runat="server" Text="Passport no. / رقم الجواز" /></td><td><asp:Label ID="Label_PassportNo" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label6" runat="server" Text="Passport expiry / انتهاء الجواز" /></td><td><asp:Label ID="Label_PassportExpirationDate" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label9" runat="server" Text="Driving licence no. / رقم الرخصة" /></td><td><asp:Label ID="Label_DrivingLicenceNo" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label11" runat="server" Text="Licence expiry / انتهاء الرخصة" /></td><td><asp:Label ID="Label_DrivingLicenseExpirationDate" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label18" runat="server" Text="Visa no. / رقم التأشيرة" /></td><td><asp:Label ID="Label_Visa_No" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label10" runat="server" Text="Visa expiry / انتهاء التأشيرة" /></td><td><asp:Label ID="Label_VisaExpirationDate" runat="server" /></td></tr>
    </table>

    <asp:Label ID="xLabel1" runat="server" Text="Contacts / الاتصال" Font-Bold="true" />
    <asp:GridView ID="GridView_Contact" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Contact_Type") == null ? "" : Eval("Contact_Type.Contact_Type_Name") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Emp_Contact_Contact" HeaderText="Contact" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="xLabel2" runat="server" Text="Addresses / العناوين" Font-Bold="true" />
    <asp:GridView ID="GridView_Address" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="City"><ItemTemplate><%# Eval("City") == null ? "" : Eval("City.City_Name") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Emp_Add_Address" HeaderText="Address" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="xLabel3" runat="server" Text="Positions and vacation balance / الوظائف ورصيد الإجازات" Font-Bold="true" />
    <asp:GridView ID="GridView_Position" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="Position"><ItemTemplate><%# Eval("Position") is DataLayer.Position ? ((DataLayer.Position)Eval("Position")).Position_Name : "" %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Job title"><ItemTemplate><%# Eval("JobTitle") is DataLayer.JobTitle ? ((DataLayer.JobTitle)Eval("JobTitle")).JobTitle_Name : "" %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Emp_Position_JoinDate" HeaderText="Join date" DataFormatString="{0:yyyy/MM/dd}" />
            <asp:BoundField DataField="allVacBalance" HeaderText="Contracts' vacation days" />
            <asp:BoundField DataField="EmpCountVac" HeaderText="Vacation days taken" />
            <asp:BoundField DataField="Restvacations" HeaderText="Remaining vacation" />
            <asp:BoundField DataField="EmpMonthVac" HeaderText="Days per month" />
        </Columns>
    </asp:GridView>

    <asp:Label ID="xLabel4" runat="server" Text="Change password / تغيير كلمة المرور" Font-Bold="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="Label15" runat="server" Text="Current password" />
                <asp:TextBox ID="TxtBox_CurrentPassword" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TxtBox_CurrentPassword" ValidationGroup="pwd" Text="*" /></p>
            <p><asp:Label ID="Label21" runat="server" Text="New password" />
                <asp:TextBox ID="TxtBox_NewPassword" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" ControlToValidate="TxtBox_NewPassword" ValidationGroup="pwd" Text="*" /></p>
            <p><asp:Label ID="Label19" runat="server" Text="Confirm password" />
                <asp:TextBox ID="TxtBox_passwordConfirm" runat="server" TextMode="Password" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TxtBox_passwordConfirm" ValidationGroup="pwd" Text="*" />
                <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="TxtBox_passwordConfirm" ControlToCompare="TxtBox_NewPassword" ValidationGroup="pwd" Text="≠" /></p>
            <asp:LinkButton ID="LBtn_UpdatePassword" runat="server" Text="Save / حفظ" ValidationGroup="pwd" OnClick="LBtn_UpdatePassword_Click" />
            <asp:LinkButton ID="LBtn_Clear" runat="server" Text="Clear / مسح" CausesValidation="false" OnClick="LBtn_Clear_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>

    <p class="links">
        <asp:LinkButton ID="LinkButton_Complaints" runat="server" Text="Complaints" OnClick="LinkButton_Complaints_Click" CausesValidation="false" />
        <asp:LinkButton ID="LinkButton_Warnings" runat="server" Text="Warnings" OnClick="LinkButton_Warnings_Click" CausesValidation="false" />
        <asp:LinkButton ID="LinkButton_Requests" runat="server" Text="Requests" OnClick="LinkButton_Requests_Click" CausesValidation="false" />
        <asp:LinkButton ID="LinkButton_Vacations" runat="server" Text="Vacations" OnClick="LinkButton_Vacations_Click" CausesValidation="false" />
        <asp:LinkButton ID="LinkButton_Files" runat="server" Text="Files" OnClick="LinkButton_Files_Click" CausesValidation="false" />
        <asp:LinkButton ID="LinkButton_Notifications" runat="server" Text="Notifications" OnClick="LinkButton_Notifications_Click" CausesValidation="false" />
    </p>
</asp:Content>
