<%@ Page Language="C#" AutoEventWireup="true" Inherits="HRMS.Reports.PG_ReportViewer" %>
<%@ Register Assembly="DevExpress" Namespace="DevExpress.XtraReports.Web" TagPrefix="dx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <dx:ReportToolbar ID="ReportToolbar1" runat="server" ReportViewerID="ReportViewer1" />
        <dx:ReportViewer ID="ReportViewer1" runat="server" OnUnload="ReportViewer1_Unload" />
    </form>
</body>
</html>
