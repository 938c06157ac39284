<%@ Page Title="My Complaints" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeComplaints" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label2" runat="server" Text="Complaints and suggestions / الشكاوى والمقترحات" Font-Bold="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="Label_1" runat="server" Text="Title / العنوان" />
                <asp:Label ID="Label_Date" runat="server" />
                <asp:TextBox ID="TextBoxTitle" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxTitle" ValidationGroup="complaint" Text="*" /></p>
            <p><asp:Label ID="Label3" runat="server" Text="Message / النص" />
                <asp:TextBox ID="TextBox_Body" runat="server" TextMode="MultiLine" Rows="5" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox_Body" ValidationGroup="complaint" Text="*" /></p>
            <asp:LinkButton ID="LinkButton_Save" runat="server" Text="Save / حفظ" ValidationGroup="complaint" OnClick="LinkButton_Save_Click" />
            <asp:LinkButton ID="LinkButton_New" runat="server" Text="New / جديد" CausesValidation="false" OnClick="LinkButton_New_Click" />

            <p><asp:Label ID="Label4" runat="server" Text="My complaints / شكاواي" Font-Bold="true" /></p>
            <asp:GridView ID="GridView_Complaint" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Complaint_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="Emp_Comp_Title" HeaderText="Title" />
                    <asp:BoundField DataField="Emp_Comp_Message" HeaderText="Message" />
                    <asp:BoundField DataField="Emp_Comp_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Edit" runat="server" Text="Edit / تعديل" CausesValidation="false" CommandArgument='<%# Eval("Emp_Comp_ID") %>' OnClick="LinkButton_Edit_Click" />
                            <asp:LinkButton ID="LinkButton_delete" runat="server" Text="Delete / حذف" CausesValidation="false" CommandArgument='<%# Eval("Emp_Comp_ID") %>' OnClick="LinkButton_delete_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
