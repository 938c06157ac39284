<%@ Page Title="Internal Regulation" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_InternalRegulation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label_1" runat="server" Text="Internal Regulation / اللائحة الداخلية" Font-Bold="true" />
    <p><asp:Label ID="Label4" runat="server" Text="The organization's regulation / لائحة المنشأة" /></p>
    <div id="divInternalRegulation" runat="server"></div>
</asp:Content>
