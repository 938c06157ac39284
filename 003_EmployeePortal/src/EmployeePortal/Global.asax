<%@ Application Language="C#" Inherits="EmployeePortal.Global" %>
