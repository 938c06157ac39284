<%@ Page Title="My Warnings" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeWarning_View" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="xLabel_1" runat="server" Text="My warnings / إنذاراتي" Font-Bold="true" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="GridView_WarningSearch" /></Triggers>
        <ContentTemplate>
            <p><asp:Label ID="xLabel_2" runat="server" Text="Search / بحث" Font-Bold="true" /></p>
            <p><asp:Label ID="Label_Employee" runat="server" Text="From / من" />
                <uc:HijriGregDatePicker ID="HijirCalender_EntryDateFrom" runat="server" />
                <asp:Label ID="xLabel_11" runat="server" Text="To / إلى" />
                <uc:HijriGregDatePicker ID="HijirCalender_To" runat="server" />
                <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" OnClick="LinkButton_Search_Click" /></p>

            <asp:GridView ID="GridView_WarningSearch" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_WarningSearch_PageIndexChanging" OnRowDataBound="GridView_WarningSearch_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Warning_Type") == null ? "" : Eval("Warning_Type.War_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Emp_Warn_Title" HeaderText="Title" />
                    <asp:BoundField DataField="Emp_Warn_Message" HeaderText="Message" />
                    <asp:BoundField DataField="Emp_Warn_Date" HeaderText="Date" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:TemplateField HeaderText="Read">
                        <ItemTemplate>
                            <asp:CheckBox ID="chk_Readable" runat="server" Enabled="false" />
                            <asp:LinkButton ID="lnk_Read" runat="server" Text="Mark read / تمت القراءة" CommandArgument='<%# Eval("Emp_Warn_ID") %>' OnClick="lnk_Read_Click" />
                            <asp:LinkButton ID="lnk_Print" runat="server" Text="Print / طباعة" CommandArgument='<%# Eval("Emp_Warn_ID") %>' OnClick="lnk_Print_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
