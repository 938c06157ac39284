<%@ Control Language="C#" AutoEventWireup="true" Inherits="EmployeePortal.HR.UserControl.HijriGregDatePicker" %>
<asp:TextBox ID="TextBox_Date" runat="server" placeholder="dd/MM/yyyy" MaxLength="10" CssClass="date-picker" />
