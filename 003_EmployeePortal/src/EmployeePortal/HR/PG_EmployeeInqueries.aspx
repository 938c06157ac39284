<%@ Page Title="Salaries" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmployeeInqueries" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label_ShowPayroll" runat="server" Text="Salaries / الرواتب" Font-Bold="true" />

    <p><asp:Label ID="Label_PayrollSlip" runat="server" Text="Payslips / مسيرات الرواتب" Font-Bold="true" /></p>
    <p><asp:Label ID="Label_SearchByYear" runat="server" Text="Year / السنة" AssociatedControlID="TextBox_PayrollSearchByYear" />
        <asp:TextBox ID="TextBox_PayrollSearchByYear" runat="server" AutoPostBack="true" MaxLength="4" OnTextChanged="TextBox_PayrollSearchByYear_TextChanged" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender_Year" runat="server" TargetControlID="TextBox_PayrollSearchByYear" FilterType="Numbers" /></p>
    <asp:GridView ID="GridView_PayrollSlip" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="12"
        OnPageIndexChanging="GridView_PayrollSlip_PageIndexChanging" EmptyDataText="No payslips / لا توجد مسيرات">
        <Columns>
            <asp:TemplateField HeaderText="Code">
                <ItemTemplate><asp:Label ID="Label_Emp_Code" runat="server" Text='<%# Eval("Emp_Code") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Name">
                <ItemTemplate><asp:Label ID="Label_Emp_Name_Ar" runat="server" Text='<%# Eval("Emp_Name_Ar") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Name (English)">
                <ItemTemplate><asp:Label ID="Label_Emp_Name_En" runat="server" Text='<%# Eval("Emp_Name_En") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="PYRL_Year" HeaderText="Year" />
            <asp:BoundField DataField="PYRL_Month" HeaderText="Month" />
            <asp:BoundField DataField="Sum_Of_Additions" HeaderText="Additions" />
            <asp:BoundField DataField="Sum_Of_Deduction" HeaderText="Deductions" />
            <asp:TemplateField>
                <ItemTemplate><asp:LinkButton ID="LinkButton_PayrollPrint" runat="server" Text="Print / طباعة" CommandArgument='<%# Eval("PYRL_ID") %>' OnClick="LinkButton_PayrollPrint_Click" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>

    <p><asp:Label ID="Label_Vacations" runat="server" Text="Vacations / الإجازات" Font-Bold="true" /></p>
    <asp:GridView ID="GridView_Vacations" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="GridView_Vacations_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Vacation_Type") == null ? "" : Eval("Vacation_Type.Vac_Type_Name") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Vac_Date_Start" HeaderText="From" DataFormatString="{0:yyyy/MM/dd}" />
            <asp:BoundField DataField="Vac_Date_End" HeaderText="To" DataFormatString="{0:yyyy/MM/dd}" />
            <asp:BoundField DataField="Vac_Duration" HeaderText="Days" />
        </Columns>
    </asp:GridView>
    <p><asp:Label ID="Label_VacationDays" runat="server" Text="Vacation balance / رصيد الإجازات" />:
        <asp:Label ID="Label_VacationDaysCount" runat="server" /></p>
</asp:Content>
