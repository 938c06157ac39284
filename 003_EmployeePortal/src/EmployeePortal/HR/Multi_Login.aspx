<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmployeePortal.HR.Multi_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>HRMS - Employee Portal</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdateProgress ID="prog" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <h1>Employee Portal</h1>
        <p><asp:TextBox ID="txt_Mobile" runat="server" placeholder="Mobile number / رقم الجوال" /></p>
        <p><asp:LinkButton ID="Btn_Resend" runat="server" OnClick="Btn_Resend_Click"><span id="span_Resend" runat="server">Send the password / ارسال كلمة المرور</span></asp:LinkButton></p>
        <p><asp:TextBox ID="txt_Password" runat="server" TextMode="Password" placeholder="Password from the SMS / كلمة المرور" /></p>
        <p><asp:LinkButton ID="Btn_Login" runat="server" Text="Login / دخول" OnClick="Btn_Login_Click" /></p>
        <p><a href="/AdminCP/Login.aspx">Log in with your user name / الدخول باسم المستخدم</a></p>
    </form>
</body>
</html>
