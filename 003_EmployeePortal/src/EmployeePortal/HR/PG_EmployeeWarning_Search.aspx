<%@ Page Title="Employees' Warnings" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeWarning_Search" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="xLabel_1" runat="server" Text="Employees' warnings / إنذارات الموظفين" Font-Bold="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p><asp:Label ID="xLabel_2" runat="server" Text="Search / بحث" Font-Bold="true" /></p>
            <p><asp:Label ID="Label_EntryDateFrom" runat="server" Text="From / من" />
                <uc:HijriGregDatePicker ID="HijirCalender_EntryDateFrom" runat="server" />
                <asp:Label ID="Label1" runat="server" Text="To / إلى" />
                <uc:HijriGregDatePicker ID="HijirCalender_To" runat="server" />
                <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" OnClick="LinkButton_Search_Click" /></p>

            <p><asp:Label ID="xLabel_4" runat="server" Text="Warnings / الإنذارات" Font-Bold="true" /></p>
            <asp:GridView ID="GridView_WarningSearch" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_WarningSearch_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Warning_Type") == null ? "" : Eval("Warning_Type.War_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Emp_Warn_Title" HeaderText="Title" />
                    <asp:BoundField DataField="Emp_Warn_Message" HeaderText="Message" />
                    <asp:BoundField DataField="Emp_Warn_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:TemplateField HeaderText="Read">
                        <ItemTemplate>
                            <asp:Label ID="LabelEmp_Req_ID" runat="server" Text='<%# Eval("Emp_Warn_ID") %>' Style="display: none" />
                            <asp:CheckBox ID="CheckBox_ReadableStatus" runat="server" AutoPostBack="true" Checked='<%# Eval("IsReadable") as bool? == true %>'
                                OnCheckedChanged="Unnamed_CheckedChanged" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
