<%@ Page Title="Request Process" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_Request_Process" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Request process / سير الطلبات</h3>
    <asp:GridView ID="GridView1" runat="server" />
</asp:Content>
