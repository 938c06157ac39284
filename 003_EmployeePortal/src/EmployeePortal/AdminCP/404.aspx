<%@ Page Language="C#" AutoEventWireup="true" Inherits="HRMS_CMS.AdminCP._404" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>404 - Page not found</title>
</head>
<body>
    <h1>404</h1>
    <p>Sorry, the page you asked for is not found. / عفواً، الصفحة المطلوبة غير موجودة</p>
    <p><a href="/HR/PG_EmployeeProfile.aspx">Home Page / الصفحة الرئيسية</a></p>
</body>
</html>
