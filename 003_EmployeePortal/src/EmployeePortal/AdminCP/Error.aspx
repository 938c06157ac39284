<%@ Page Language="C#" AutoEventWireup="true" Inherits="HRMS_CMS.AdminCP.Error" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Error</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1 id="lbl_Error404" runat="server">Error</h1>
        <h2 id="lbl_sorry" runat="server">Sorry, UnExpected Error Occured!</h2>
        <div id="lnks" runat="server">
            <asp:LinkButton ID="LnkbtnHome" runat="server" Text="Home Page" OnClick="LnkbtnHome_OnClick" />
            <asp:LinkButton ID="LnkbtnBack" runat="server" Text="Pervious Page" OnClick="LnkbtnBack_OnClick" />
            <asp:LinkButton ID="lnkbtn_ShowErrorDesc" runat="server" Text="Show Details" CommandArgument="ShowDetails" OnClick="lnkbtn_ShowErrorDesc_Click" />
        </div>
        <div id="Error_description_area" runat="server" visible="false">
            <p><asp:Label ID="label2" runat="server" Text="Description: " /><asp:Label ID="tb_lblErrorDescription" runat="server" /></p>
            <p><asp:Label ID="label1" runat="server" Text="Exception Details: " /><asp:Label ID="tb_lblExceptionDetails" runat="server" /></p>
            <p><asp:Label ID="label3" runat="server" Text="Source Error: " /><asp:Label ID="tb_lblSourceError" runat="server" /></p>
            <p><asp:Label ID="label4" runat="server" Text="Source File: " /><asp:Label ID="tb_lblSourceFile" runat="server" /></p>
            <p><asp:Label ID="label5" runat="server" Text="Stack Trace: " /><asp:Label ID="tb_lblStackTrace" runat="server" /></p>
        </div>
    </form>
</body>
</html>
