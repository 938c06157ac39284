<%@ Page Title="Post Warning" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeWarning" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="xLabel_1" runat="server" Text="Post warning / ارسال إنذار" Font-Bold="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="xLabel_2" runat="server" Text="Warning / الإنذار" Font-Bold="true" /></p>
            <p><asp:Label ID="Label_Employee" runat="server" Text="Employee / الموظف" />
                <asp:DropDownList ID="DropDownList_Employees" runat="server" />
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="DropDownList_Employees" Operator="GreaterThan" ValueToCompare="0" Type="Integer" ValidationGroup="warning" Text="*" /></p>
            <p><asp:Label ID="Label10" runat="server" Text="Warning type / نوع الإنذار" />
                <asp:DropDownList ID="DropDownList_Warning_Type" runat="server" />
                <asp:CompareValidator ID="CompareValidator7" runat="server" ControlToValidate="DropDownList_Warning_Type" Operator="GreaterThan" ValueToCompare="0" Type="Integer" ValidationGroup="warning" Text="*" /></p>
            <p><asp:Label ID="Label_Date" runat="server" Text="Title / العنوان" />
                <asp:TextBox ID="TextBoxTitle" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxTitle" ValidationGroup="warning" Text="*" /></p>
            <p><asp:Label ID="Label3" runat="server" Text="Message / النص" />
                <asp:TextBox ID="TextBox_Body" runat="server" TextMode="MultiLine" Rows="5" /></p>
            <asp:LinkButton ID="LinkButton_Save" runat="server" Text="Save / حفظ" ValidationGroup="warning" OnClick="LinkButton_Save_Click" />
            <asp:LinkButton ID="LinkButton_New" runat="server" Text="New / جديد" CausesValidation="false" OnClick="LinkButton_New_Click" />

            <p><asp:Label ID="xLabel_3" runat="server" Text="Warnings I posted / الإنذارات المرسلة" Font-Bold="true" /></p>
            <asp:GridView ID="GridView_Warning" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Warning_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="Employee"><ItemTemplate><%# Eval("Employee.Emp_First_NameEn") %> <%# Eval("Employee.Emp_Last_NameEn") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Warning_Type") == null ? "" : Eval("Warning_Type.War_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Emp_Warn_Title" HeaderText="Title" />
                    <asp:BoundField DataField="Emp_Warn_Message" HeaderText="Message" />
                    <asp:BoundField DataField="Emp_Warn_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_Edit" runat="server" Text="Edit / تعديل" CausesValidation="false" CommandArgument='<%# Eval("Emp_Warn_ID") %>' OnClick="LinkButton_Edit_Click" />
                            <asp:LinkButton ID="LinkButton_delete" runat="server" Text="Delete / حذف" CausesValidation="false" CommandArgument='<%# Eval("Emp_Warn_ID") %>' OnClick="LinkButton_delete_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
