<%@ Page Title="Incoming Requests" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.Admin.PG_PendingRequests" %>
<%@ Register Src="~/HR/UserControl/HijriGregDatePicker.ascx" TagPrefix="uc" TagName="HijriGregDatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <telerik:RadWindow ID="RadWindow1" runat="server" />
    <telerik:RadBinaryImage ID="RadBinaryImage1" runat="server" Visible="false" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
        <ProgressTemplate>...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Label ID="Label_1" runat="server" Text="Incoming Requests / الطلبات الواردة" Font-Bold="true" />
            <asp:GridView ID="GridView_PendingRequests" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_PendingRequests_PageIndexChanging" EmptyDataText="No requests / لا توجد طلبات">
                <Columns>
                    <asp:BoundField DataField="Emp_Req_ID" HeaderText="No. / رقم" />
                    <asp:TemplateField HeaderText="Title / العنوان"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_Type.Req_Type_Name")) %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_Type.Req_Type_Name")) %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Employee / الموظف">
                        <ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Employee.Emp_First_Name")) %> <%# HttpUtility.HtmlEncode(Eval("Employee.Emp_Last_Name")) %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="Emp_Req_Date" HeaderText="Date / التاريخ" DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:BoundField DataField="Emp_Req_Message" HeaderText="Message / الرسالة" />
                    <asp:TemplateField HeaderText="Attachment / المرفق">
                        <ItemTemplate>
                            <asp:Label ID="Label_Filename" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Emp_Request_Attachment1.Filename")) %>' />
                            <asp:LinkButton ID="LinkButton_Prev" runat="server" Text="Preview / عرض" OnClick="LinkButton_Prev_OnClick" CausesValidation="false"
                                Visible='<%# Eval("Emp_Request_Attachment1.Original_file_name") != null %>'
                                CommandArgument='<%# Eval("Emp_Request_Attachment1.Original_file_name") + ";" + Eval("Emp_Request_Attachment1.Original_file_name") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_RequestDetails" runat="server" Text="Details / التفاصيل" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_RequestDetails_Click" CausesValidation="false" />
                            <asp:LinkButton ID="LinkButton_Excute" runat="server" Text="Accept or reject / قبول أو رفض" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_Excute_Click" CausesValidation="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>

            <asp:Label ID="lbl_RequestsSent" runat="server" Text="My decisions / قراراتي" Font-Bold="true" />
            <asp:Panel ID="Panel_Controls" runat="server">
                <asp:Label ID="Label6" runat="server" Text="Decision / القرار" />
                <asp:DropDownList ID="DropDownList_ExcutionStatus" runat="server">
                    <asp:ListItem Value="-1" Text="All / الكل" />
                    <asp:ListItem Value="1" Text="Accepted / مقبولة" />
                    <asp:ListItem Value="2" Text="Rejected / مرفوضة" />
                </asp:DropDownList>
                <asp:Label ID="Label_Req_Trace_DateFrom" runat="server" Text="From / من" />
                <uc:HijriGregDatePicker ID="HijirCalender_From" runat="server" />
                <asp:Label ID="Label_Req_Trace_DateTo" runat="server" Text="To / إلى" />
                <uc:HijriGregDatePicker ID="HijriCalenderDrp_ToDate" runat="server" />
                <asp:Label ID="Label5" runat="server" Text="dd/MM/yyyy" />
                <asp:LinkButton ID="LinkButton_Search" runat="server" Text="Search / بحث" OnClick="LinkButton_Search_Click" CausesValidation="false" />
                <asp:LinkButton ID="LinkButton_VieawAll" runat="server" Text="View all / عرض الكل" OnClick="LinkButton_VieawAll_Click" CausesValidation="false" />
            </asp:Panel>
            <asp:GridView ID="GridView_RequestTrace" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Requests_PageIndexChanging" OnRowDataBound="GridView_Requests_RowDataBound" EmptyDataText="No decisions / لا توجد قرارات">
                <Columns>
                    <asp:BoundField DataField="FK_Emp_Req_ID" HeaderText="No. / رقم" />
                    <asp:TemplateField HeaderText="Title / العنوان"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Employee_Request.Request_Type.Req_Type_Name")) %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Employee_Request.Request_Type.Req_Type_Name")) %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Employee / الموظف">
                        <ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Employee_Request.Employee.Emp_First_Name")) %> <%# HttpUtility.HtmlEncode(Eval("Employee_Request.Employee.Emp_Last_Name")) %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="My decision / قراري">
                        <ItemTemplate><%# (bool?)Eval("Req_Trace_Status") == true ? "Accepted / مقبول" : "Rejected / مرفوض" %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="Req_Trace_Reason" HeaderText="Reason / السبب" />
                    <asp:BoundField DataField="Req_Trace_DateTime" HeaderText="Decided on / تاريخ القرار" DataFormatString="{0:dd/MM/yyyy HH:mm}" />
                    <asp:TemplateField HeaderText="Request state / حالة الطلب">
                        <ItemTemplate><asp:Label ID="Label_FinalApprove" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Employee_Request.Emp_FinalApprove")) %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Attachment / المرفق">
                        <ItemTemplate>
                            <asp:Label ID="Label_Filename" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("Employee_Request.Emp_Request_Attachment1.Filename")) %>' />
                            <asp:LinkButton ID="LinkButton_Prev" runat="server" Text="Preview / عرض" OnClick="LinkButton_Prev_OnClick" CausesValidation="false"
                                Visible='<%# Eval("Employee_Request.Emp_Request_Attachment1.Original_file_name") != null %>'
                                CommandArgument='<%# Eval("Employee_Request.Emp_Request_Attachment1.Original_file_name") + ";" + Eval("Employee_Request.Emp_Request_Attachment1.Original_file_name") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_ViewRequestStatus" runat="server" Text="Print trace / طباعة المسار" CommandArgument='<%# Eval("FK_Emp_Req_ID") %>'
                                OnClick="LinkButton_ViewRequestStatus_Click" CausesValidation="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>

            <asp:Button ID="Button1" runat="server" Style="display: none" CausesValidation="false" />
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_RequestDetails" runat="server" TargetControlID="Button1" PopupControlID="Panel_details" CancelControlID="linkButton_Close" />
            <asp:Panel ID="Panel_details" runat="server" CssClass="popup">
                <asp:LinkButton ID="linkButton_Close" runat="server" Text="Close / إغلاق" CausesValidation="false" />
                <h3>Request details / تفاصيل الطلب</h3>
                <asp:GridView ID="GridView_Details" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                    OnPageIndexChanging="GridView_Details_PageIndexChanging">
                    <Columns>
                        <asp:TemplateField HeaderText="Field / الحقل"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("Request_Attribute.Req_Attrib_Lable")) %></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="Req_Val_Value" HeaderText="Value / القيمة" />
                    </Columns>
                </asp:GridView>
                <h3>The employee's positions / وظائف الموظف</h3>
                <asp:GridView ID="GridView_Position" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField HeaderText="Position / الوظيفة"><ItemTemplate><%# Eval("Position") is DataLayer.Position ? ((DataLayer.Position)Eval("Position")).Position_Name : "" %></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Job title / المسمى"><ItemTemplate><%# Eval("JobTitle") is DataLayer.JobTitle ? ((DataLayer.JobTitle)Eval("JobTitle")).JobTitle_Name : "" %></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="Emp_Position_JoinDate" HeaderText="Join date / تاريخ الالتحاق" DataFormatString="{0:dd/MM/yyyy}" />
                        <asp:BoundField DataField="EmpShift" HeaderText="Shift / الوردية" />
                        <asp:BoundField DataField="EmpCount" HeaderText="Department employees / موظفو القسم" />
                        <asp:BoundField DataField="empInVacation" HeaderText="On vacation / في إجازة" />
                        <asp:BoundField DataField="empnotInVacation" HeaderText="Not on vacation / ليسوا في إجازة" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>

            <asp:Button ID="Button2" runat="server" Style="display: none" CausesValidation="false" />
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_RequestExcute" runat="server" TargetControlID="Button2" PopupControlID="Panel_Excute" CancelControlID="linkButton1" />
            <asp:Panel ID="Panel_Excute" runat="server" CssClass="popup">
                <asp:LinkButton ID="linkButton1" runat="server" Text="Close / إغلاق" CausesValidation="false" />
                <h3>Request trace / مسار الطلب</h3>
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
                <p><asp:Label ID="Label_Reason" runat="server" Text="Reason / السبب" />
                    <asp:TextBox ID="txt_Reason" runat="server" TextMode="MultiLine" /></p>
                <p><asp:Label ID="Label2" runat="server" Text="Confirm code / رمز التأكيد" />
                    <asp:TextBox ID="TextBox_ConfirmCode" runat="server" autocomplete="off" />
                    <asp:RequiredFieldValidator ID="ConfirmValidator" runat="server" ControlToValidate="TextBox_ConfirmCode" ValidationGroup="Excute" Text="*" />
                    <asp:LinkButton ID="Button_Resend" runat="server" Text="Resend the code / إعادة إرسال الرمز" OnClick="Button_Resend_Click" CausesValidation="false" />
                    <asp:Label ID="Label3" runat="server" Text="The code is sent to your mobile by SMS / يرسل الرمز إلى جوالك" /></p>
                <asp:LinkButton ID="Lbtn_AcceptRequest" runat="server" Text="Accept / قبول" OnClick="Lbtn_AcceptRequest_Click" ValidationGroup="Excute" />
                <asp:LinkButton ID="Lbtn_RejectRequest" runat="server" Text="Reject / رفض" OnClick="Lbtn_RejectRequest_Click" ValidationGroup="Excute" />
            </asp:Panel>
            <asp:Button ID="Button3" runat="server" Style="display: none" CausesValidation="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
