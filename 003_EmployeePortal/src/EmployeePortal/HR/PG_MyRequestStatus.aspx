<%@ Page Title="My Requests" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" Inherits="EmployeePortal.HR.PG_MyRequestStatus" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadCodeBlock ID="block" runat="server" />
    <asp:Label ID="xLabel_1" runat="server" Text="Requests status / حالة الطلبات" Font-Bold="true" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="Updatepanel1">
        <ProgressTemplate>...</ProgressTemplate>
    </asp:UpdateProgress>
    <asp:UpdatePanel ID="Updatepanel1" runat="server">
        <ContentTemplate>
            <asp:Label ID="xLabel_2" runat="server" Text="My requests / طلباتي" />
            <asp:LinkButton ID="Lbtn_PostRequest" runat="server" Text="Post request / إرسال طلب" OnClick="Lbtn_PostRequest_Click" />
            <asp:GridView ID="GridView_Requests" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
                OnPageIndexChanging="GridView_Requests_PageIndexChanging" OnRowDataBound="GridView_Requests_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="Emp_Req_ID" HeaderText="No. / الرقم" />
                    <asp:TemplateField HeaderText="Type / النوع"><ItemTemplate><%# Eval("Request_Type.Req_Type_Name") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Emp_Req_Date" HeaderText="Date / التاريخ" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
                    <asp:TemplateField HeaderText="Final approval / الموافقة النهائية">
                        <ItemTemplate><asp:Label ID="Label_FinalApprove" runat="server" Text='<%# Eval("Emp_FinalApprove") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Attachment / المرفق">
                        <ItemTemplate>
                            <asp:Label ID="Label_Filename" runat="server" Text='<%# Eval("Emp_Request_Attachment1.Filename") %>' />
                            <asp:LinkButton ID="LinkButton_Prev" runat="server" Text="Preview / معاينة" OnClick="LinkButton_Prev_OnClick"
                                Visible='<%# Eval("Emp_Request_Attachment1.Original_file_name") != null %>'
                                CommandArgument='<%# Eval("Emp_Request_Attachment1.Original_file_name") + ";" + Eval("Emp_Request_Attachment1.Filename") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LinkButton_ViewRequest" runat="server" Text="Details / التفاصيل" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_ViewRequest_Click" />
                            <asp:LinkButton ID="LinkButton_RequestStatus" runat="server" Text="Trace / المسار" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_RequestStatus_Click" />
                            <asp:LinkButton ID="LinkButton_ViewRequestStatus" runat="server" Text="Print / طباعة" CommandArgument='<%# Eval("Emp_Req_ID") %>'
                                OnClick="LinkButton_ViewRequestStatus_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <telerik:RadWindow ID="RadWindow1" runat="server" />
            <telerik:RadBinaryImage ID="RadBinaryImage1" runat="server" />

            <asp:Panel ID="Panel_RequestDetails" runat="server" CssClass="popup">
                <asp:Label ID="xLabel_3" runat="server" Text="Request details / تفاصيل الطلب" Font-Bold="true" />
                <asp:LinkButton ID="LinkButton_Close" runat="server" Text="Close / إغلاق" />
                <asp:GridView ID="GridView_RequestDetails" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField HeaderText="Field / الحقل"><ItemTemplate><%# Eval("Request_Attribute.Req_Attrib_Lable") %></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="Req_Val_Value" HeaderText="Value / القيمة" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Button ID="Button1" runat="server" Style="display: none" />
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_RequestDetails" runat="server" TargetControlID="Button1"
                PopupControlID="Panel_RequestDetails" CancelControlID="LinkButton_Close" />

            <asp:Panel ID="Panel_RequestStatus" runat="server" CssClass="popup">
                <asp:Label ID="xLabel_4" runat="server" Text="Request trace / مسار الطلب" Font-Bold="true" />
                <asp:LinkButton ID="LinkButton1" runat="server" Text="Close / إغلاق" />
                <asp:GridView ID="GridView_RequestStatus" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView_RequestStatus_RowDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="Step / الخطوة"><ItemTemplate><%# Eval("Request_WorkFlow.Req_WF_StepName") %></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="By / بواسطة"><ItemTemplate><%# Eval("Employee.Emp_Name_En") %></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="Status / الحالة">
                            <ItemTemplate><asp:Label ID="Lbl_RequestStatus" runat="server" Text='<%# Eval("Req_Trace_Status") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="Req_Trace_Reason" HeaderText="Reason / السبب" />
                        <asp:BoundField DataField="Req_Trace_DateTime" HeaderText="Date / التاريخ" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
                    </Columns>
                </asp:GridView>
            </asp:Panel>
            <asp:Button ID="Button2" runat="server" Style="display: none" />
            <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_RequestStatus" runat="server" TargetControlID="Button2"
                PopupControlID="Panel_RequestStatus" CancelControlID="LinkButton1" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
