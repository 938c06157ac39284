<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmployeePortal.AdminCP.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>HRMS - Employee Portal</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Employee Portal</h1>
        <p>
            <asp:DropDownList ID="DropDownList_lang" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_lang_SelectedIndexChanged">
                <asp:ListItem Value="ar" Text="العربية" />
                <asp:ListItem Value="en" Text="English" />
            </asp:DropDownList>
        </p>
        <p><asp:TextBox ID="TextBox_Username" runat="server" placeholder="User name / اسم المستخدم" /></p>
        <p><asp:TextBox ID="TextBox_Password" runat="server" TextMode="Password" placeholder="Password / كلمة المرور" /></p>
        <p><asp:Button ID="Button_Login" runat="server" Text="Login / دخول" OnClick="Button_Login_Click" /></p>
        <p><asp:Label ID="lbl_Msg" runat="server" Visible="false" ForeColor="Red" /></p>
        <p><a href="/HR/Multi_Login.aspx">Log in with your mobile number / الدخول برقم الجوال</a></p>
    </form>
</body>
</html>
