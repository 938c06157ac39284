<%@ Page Title="Notifications" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeNotifications" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="xLabel_1" runat="server" Text="Notifications / التنبيهات" Font-Bold="true" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="xLabel_2" runat="server" Text="Documents near expiry are marked info, expired ones danger / الوثائق القريبة من الانتهاء والمنتهية" /></p>
            <asp:GridView ID="GridView_Notification" runat="server" AutoGenerateColumns="false">
                <Columns>
                    <asp:BoundField DataField="Emp_Name_En" HeaderText="Employee / الموظف" />
                    <asp:TemplateField HeaderText="Passport / الجواز"><ItemTemplate><asp:Label ID="Label_Passport" runat="server" Text='<%# Eval("Emp_Passport_Expiration_Date", "{0:yyyy/MM/dd}") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Driving licence / الرخصة"><ItemTemplate><asp:Label ID="Label_DrivingLicense" runat="server" Text='<%# Eval("Emp_Driving_License_Expiration_Date", "{0:yyyy/MM/dd}") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Iqama / الإقامة"><ItemTemplate><asp:Label ID="Label_IqamaDate" runat="server" Text='<%# Eval("Emp_Iqama_Expiration_Date", "{0:yyyy/MM/dd}") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Visa / التأشيرة"><ItemTemplate><asp:Label ID="Label_VisaDate" runat="server" Text='<%# Eval("Emp_Visa_Expiration_Date", "{0:yyyy/MM/dd}") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Doctor licence / رخصة مزاولة المهنة"><ItemTemplate><asp:Label ID="Label_DoctorLicExpireDate" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Join date (under testing) / تاريخ المباشرة" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
