<%@ Page Title="Vacation Balance" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.Queries" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Vacation balance / رصيد الإجازات</h3>
    <p><asp:Label ID="VacationBalance_Lbl" runat="server" Text="Vacation balance / رصيد الإجازات" />
        <asp:TextBox ID="VacationBalance_Txt" runat="server" ReadOnly="true" /></p>
    <p><asp:Label ID="Label1" runat="server" Text="Vacation days / أيام الإجازة" />
        <asp:TextBox ID="VacationDays_Txt" runat="server" ReadOnly="true" /></p>
    <asp:GridView ID="Grv_VacationDetails" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="Type"><ItemTemplate><%# Eval("Vacation_Type") == null ? "" : Eval("Vacation_Type.Vac_Type_Name") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Vac_Date_Start" HeaderText="From" DataFormatString="{0:yyyy/MM/dd}" />
            <asp:BoundField DataField="Vac_Date_End" HeaderText="To" DataFormatString="{0:yyyy/MM/dd}" />
            <asp:BoundField DataField="Vac_Duration" HeaderText="Days" />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="GridView1" runat="server" />
</asp:Content>
