<%@ Page Title="My Appointments" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_EmpAppointment" %>
<%@ Register Assembly="DevExpress" Namespace="DevExpress.Web.ASPxScheduler" TagPrefix="dxwschs" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label_Title" runat="server" Text="My Appointments / مواعيدي" Font-Bold="true" />
    <dxwschs:ASPxScheduler ID="ASPxScheduler1" runat="server" AppointmentDataSourceID="SqlDataSource_Appointment">
        <Storage>
            <Appointments>
                <Mappings AppointmentId="Appointment_ID" Subject="Appointment_Subject" Start="Appointment_Start" End="Appointment_End"
                    Location="Appointment_Location" Description="Appointment_Description" />
            </Appointments>
        </Storage>
    </dxwschs:ASPxScheduler>
    <asp:SqlDataSource ID="SqlDataSource_Appointment" runat="server"
        ConnectionString="<%$ ConnectionStrings:HRMS %>" ProviderName="<%$ ConnectionStrings:HRMS.ProviderName %>" DataSourceMode="DataReader"
        SelectCommand="SELECT Appointment_ID, Appointment_Subject, Appointment_Start, Appointment_End, Appointment_Location, Appointment_Description FROM Appointment WHERE Fk_Emp_ID = @EmpID ORDER BY Appointment_Start"
        InsertCommand="INSERT INTO Appointment (Appointment_Subject, Appointment_Start, Appointment_End, Appointment_Location, Appointment_Description, Appointment_Status, Fk_Emp_ID) VALUES (@Appointment_Subject, @Appointment_Start, @Appointment_End, @Appointment_Location, @Appointment_Description, 1, @EmpID)"
        DeleteCommand="DELETE FROM Appointment WHERE Appointment_ID = @Appointment_ID AND Fk_Emp_ID = @EmpID">
        <SelectParameters>
            <asp:SessionParameter Name="EmpID" SessionField="EmpID" Type="Int64" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="Appointment_Subject" Type="String" />
            <asp:Parameter Name="Appointment_Start" Type="DateTime" />
            <asp:Parameter Name="Appointment_End" Type="DateTime" />
            <asp:Parameter Name="Appointment_Location" Type="String" />
            <asp:Parameter Name="Appointment_Description" Type="String" />
            <asp:SessionParameter Name="EmpID" SessionField="EmpID" Type="Int64" />
        </InsertParameters>
        <DeleteParameters>
            <asp:Parameter Name="Appointment_ID" Type="Int64" />
            <asp:SessionParameter Name="EmpID" SessionField="EmpID" Type="Int64" />
        </DeleteParameters>
    </asp:SqlDataSource>
</asp:Content>
