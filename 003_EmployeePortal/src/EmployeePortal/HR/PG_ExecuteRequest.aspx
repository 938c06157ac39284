<%@ Page Title="Execute Requests" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_ExecuteRequest" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Label ID="xLabel_1" runat="server" Text="Execute Requests / تنفيذ الطلبات" Font-Bold="true" />
            <p>
                <asp:Label ID="Label4" runat="server" Text="Search / بحث" Font-Bold="true" />
                <asp:Label ID="Label3" runat="server" Text="Type / النوع" />
                <asp:DropDownList ID="DropDownList_ReqType" runat="server" AppendDataBoundItems="true">
                    <asp:ListItem Value="-1" Text="All / الكل" />
                </asp:DropDownList>
                <asp:Label ID="Label_Date" runat="server" Text="Title / العنوان" />
                <asp:TextBox ID="txt_RequestTitle" runat="server" />
                <asp:Label ID="Label1" runat="server" Text="Request date / تاريخ الطلب" />
                <uc:HijriGregDatePicker ID="HijirCalender_EntryDate" runat="server" />
                <asp:Label ID="Label2" runat="server" Text="State / الحالة" />
                <asp:DropDownList ID="DropDownList_ExcutionStatus" runat="server">
                    <asp:ListItem Value="-1" Text="All / الكل" />
                    <asp:ListItem Value="1" Text="Executed / منفذ" />
                    <asp:ListItem Value="2" Text="Not executed / غير منفذ" />
                </asp:DropDownList>
                <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" OnClick="LinkButton_Search_Click" />
                <asp:LinkButton ID="LinkButton_VieawAll" runat="server" Text="View all / عرض الكل" OnClick="LinkButton_VieawAll_Click" />
            </p>
            <asp:Label ID="zLabel_1" runat="server" Text="Approved requests / الطلبات المعتمدة" Font-Bold="true" />
            <table id="tbl_Appiontment" runat="server">
                <tr>
                    <td>
                        <asp:GridView ID="GridView_Requests" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                            OnPageIndexChanging="GridView_Requests_PageIndexChanging" OnRowDataBound="GridView_Requests_RowDataBound" EmptyDataText="No requests / لا توجد طلبات">
                            <Columns>
                                <asp:BoundField DataField="Emp_Req_ID" HeaderText="No. / رقم" />
                                <asp:TemplateField HeaderText="Title / العنوان"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_Type.Req_Type_Name")) %></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_Type.Req_Type_Name")) %></ItemTemplate></asp:TemplateField>
                                <asp:TemplateField HeaderText="Employee / الموظف">
                                    <ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Employee.Emp_First_Name")) %> <%# HttpUtility.HtmlEncode(Eval("Employee.Emp_Last_Name")) %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="Emp_Req_Date" HeaderText="Date / التاريخ" DataFormatString="{0:dd/MM/yyyy}" />
                                <asp:TemplateField HeaderText="Approval / الاعتماد">
                                    <ItemTemplate><asp:Label ID="Label_FinalApprove" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Emp_FinalApprove")) %>' /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Executed / منفذ">
                                    <ItemTemplate><asp:Label ID="Label_Exec" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Emp_Req_Executed")) %>' /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField>
                                    <ItemTemplate>
                                        <asp:LinkButton ID="LinkButton_ViewRequest" runat="server" Text="Details / التفاصيل" CommandArgument='<%# Eval("Emp_Req_ID") %>' OnClick="LinkButton_ViewRequest_Click" />
                                        <asp:LinkButton ID="LinkButton_RequestStatus" runat="server" Text="Trace / المسار" CommandArgument='<%# Eval("Emp_Req_ID") %>' OnClick="LinkButton_RequestStatus_Click" />
                                        <asp:LinkButton ID="LinkButton_ViewRequestStatus" runat="server" Text="Print trace / طباعة المسار" CommandArgument='<%# Eval("Emp_Req_ID") %>' OnClick="LinkButton_ViewRequestStatus_Click" />
                                        <asp:LinkButton ID="LinkButton_ExecuteRequest" runat="server" Text="Execute / تنفيذ" CommandArgument='<%# Eval("Emp_Req_ID") %>' OnClick="LinkButton_ExecuteRequest_Click" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </asp:GridView>
                    </td>
                </tr>
            </table>

            <asp:Button ID="Button1" runat="server" Style="display: none" />
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_RequestDetails" runat="server" TargetControlID="Button1" PopupControlID="Panel_RequestDetails" CancelControlID="LinkButton_Close" />
            <asp:Panel ID="Panel_RequestDetails" runat="server" CssClass="popup">
                <asp:LinkButton ID="LinkButton_Close" runat="server" Text="Close / إغلاق" />
                <asp:Label ID="Label_1" runat="server" Text="Request details / تفاصيل الطلب" Font-Bold="true" />
                <asp:GridView ID="GridView_RequestDetails" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField HeaderText="Field / الحقل"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_Attribute.Req_Attrib_Lable")) %></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="Req_Val_Value" HeaderText="Value / القيمة" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>

            <asp:Button ID="Button2" runat="server" Style="display: none" />
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_RequestStatus" runat="server" TargetControlID="Button2" PopupControlID="Panel_RequestStatus" CancelControlID="LinkButton1" />
            <asp:Panel ID="Panel_RequestStatus" runat="server" CssClass="popup">
                <asp:LinkButton ID="LinkButton1" runat="server" Text="Close / إغلاق" />
                <asp:Label ID="Label5" runat="server" Text="Request trace / مسار الطلب" Font-Bold="true" />
                <asp:GridView ID="GridView_RequestStatus" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView_RequestStatus_RowDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="Step / الخطوة"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_WorkFlow.Req_WF_StepName")) %></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Employee / الموظف">
                            <ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Employee.Emp_First_Name")) %> <%# HttpUtility.HtmlEncode(Eval("Employee.Emp_Last_Name")) %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Status / الحالة">
                            <ItemTemplate><asp:Label ID="Lbl_RequestStatus" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Req_Trace_Status")) %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="Req_Trace_Reason" HeaderText="Reason / السبب" />
                        <asp:BoundField DataField="Req_Trace_DateTime" HeaderText="Date / التاريخ" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Panel ID="Panel_Controls" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
