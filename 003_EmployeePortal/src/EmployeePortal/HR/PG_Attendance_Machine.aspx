<%@ Page Title="Attendance" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_Attendance_Machine" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label1" runat="server" Text="Attendance / الحضور والانصراف" Font-Bold="true" />
    <asp:Label ID="Label_test" runat="server" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
            <p><asp:Label ID="Label2" runat="server" Text="Check-in and check-out log / سجل الحضور والانصراف" /></p>
            <p>
                <asp:Label ID="LabelMachineName0" runat="server" Text="Machine / الجهاز" />
                <asp:DropDownList ID="DropDownListMachineNames" runat="server" AppendDataBoundItems="true" OnSelectedIndexChanged="DropDownListMachineNames_SelectedIndexChanged" />
                <asp:CompareValidator ID="CompareValidatorAttandanceMachine" runat="server" ControlToValidate="DropDownListMachineNames" Operator="NotEqual"
                    ValueToCompare="-1" Type="Integer" ErrorMessage="Choose a machine / اختر الجهاز" ForeColor="Red" />
            </p>
            <p>
                <asp:Label ID="Label_EntryDateFrom" runat="server" Text="From / من" /> <uc:HijriGregDatePicker ID="HijirCalender_From" runat="server" />
                <asp:Label ID="Label3" runat="server" Text="To / إلى" /> <uc:HijriGregDatePicker ID="HijriCalenderDrp_ToDate" runat="server" />
                <asp:Button ID="ButtonSync" runat="server" Text="Show / عرض" OnClick="ButtonSync_Click" />
            </p>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="31"
                OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="Emp_Code" HeaderText="Code / الرقم" />
                    <asp:BoundField DataField="Emp_Name_Ar" HeaderText="Name / الاسم" Visible="false" />
                    <asp:BoundField DataField="Emp_FName_LName_Ar" HeaderText="Name / الاسم" Visible="false" />
                    <asp:BoundField DataField="Emp_Name_En" HeaderText="Name (English)" Visible="false" />
                    <asp:BoundField DataField="Emp_FName_LName_En" HeaderText="Name (English)" Visible="false" />
                    <asp:BoundField DataField="Attend_Day" HeaderText="Day / اليوم" DataFormatString="{0:yyyy/MM/dd}" />
                    <asp:BoundField DataField="Attend_Check_In" HeaderText="Check-in / الحضور" />
                    <asp:BoundField DataField="Attend_Check_Out" HeaderText="Check-out / الانصراف" />
                    <asp:BoundField DataField="User_Machine_Name" HeaderText="Machine / الجهاز" />
                    <asp:BoundField DataField="Shift_Name" HeaderText="Shift / الوردية" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
