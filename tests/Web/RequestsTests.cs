/*
 * Drives the request screens of the running portal through Browser sessions and then checks the HR
 * database rows that each post leaves behind. Employees post requests on two pages:
 * PG_Post_Request, whose button is Button1, and PG_Employee_Request, whose button is
 * LinkButton_Save. Admins maintain the fields and workflow steps of a request type, and the
 * posting form is checked after each change. Each page is reached by first selecting a request
 * type, which renders the type's fields. Values made unique with a Guid let RequestWith find each
 * request in the shared database. Settings and positions that a test changes are put back in
 * finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Web.Browser;

namespace Tests.Web
{
    /// <summary>Jobs 5, 6, 7, 10, 11 and 30 (requests) through the running portal, over the seeded request types.</summary>
    public class RequestsTests
    {
        /// <summary>
        /// Bytes that are uploaded as an attachment and later compared byte for byte with the
        /// stored copy and with the preview download.
        /// </summary>
        private static readonly byte[] Photo = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 5, 6, 7, 8 };

        [Fact]
        public void EmployeePostsARequestWithFieldsAndAFileAndItGoesToTheManager()
        {
            // Taken before posting, because the last assertion expects this badge to be exactly
            // two higher.
            int pending = new Browser().Login("manager", "manager123").Badge("BRequestNumerNotify");
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // Posting the dropdown as __EVENTTARGET fires its post-back, which renders the
                // fields of type 1. The file post below needs those controls to be present.
                browser.Get("/HR/PG_Post_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_RequestType",
                    Content + "DropDownList_RequestType", "1");
                Assert.Contains("onkeydown=\"return jsDecimals(event);\" required=\"true\"", browser.Html);       // Number
                Assert.Contains("class=\"datepicker\" required=\"true\"", browser.Html);                        // Date
                Assert.Matches("<textarea [^>]*name=\"" + Regex.Escape(Content) + "Details\"[^>]*required=\"true\"", browser.Html);
                Assert.Contains("<option value=\"Bank transfer\">Bank transfer</option>", browser.Html);      // Select
                Assert.Contains("type=\"file\" name=\"" + Content + "FileUploadControl\"", browser.Html);

                // The Guid makes the purpose unique, so RequestWith returns this request's id even
                // after many runs.
                string purpose = "Rent " + Guid.NewGuid().ToString("N");
                PostTypeOne(browser, purpose);
                Assert.Contains("تم ارسال الطلب بنجاح", browser.Html);

                long id = RequestWith(purpose);
                // The open trace row, the one with a null status, must name employee 1 as the
                // first approver.
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT FK_Emp_ID FROM Request_Trace WHERE FK_Emp_Req_ID = @p0 AND Req_Trace_Status IS NULL", id));
                // Five value rows, one each for Amount, Purpose, NeededBy, Details and PayIn as
                // sent by PostTypeOne.
                Assert.Equal(5L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Requset_Value WHERE FK_Emp_Req_ID = @p0", id));
                string stored = (string)TestDatabase.Scalar(HrDb, "SELECT Original_file_name FROM Emp_Request_Attachment WHERE Fk_Emp_Req_ID = @p0", id);
                // The attachment row holds the stored file name, and the file under the run's
                // ftp/EMPIMAGES folder must match the uploaded bytes.
                Assert.Equal(Photo, File.ReadAllBytes(Path.Combine(Browser.Run, "ftp", "EMPIMAGES", stored)));

                string unattached = "Rent " + Guid.NewGuid().ToString("N");
                // The current value is kept first, so the finally block can restore it even if the
                // post throws.
                object ftp = TestDatabase.Scalar(HrDb, "SELECT Branch_Sett_Value FROM Branch_Setting WHERE FK_Sett_ID = 1");
                TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = 'ftp://127.0.0.1:1' WHERE FK_Sett_ID = 1");   // no FTP server there
                try
                {
                    // The page is reloaded and the type selected again, because the page state
                    // left by the previous send is not reused.
                    browser.Get("/HR/PG_Post_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_RequestType", Content + "DropDownList_RequestType", "1");
                    PostTypeOne(browser, unattached);
                }
                finally
                {
                    TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = @p0 WHERE FK_Sett_ID = 1", ftp);
                }
                // Asserted only after finally, so a failed assertion cannot leave the setting
                // pointing at the dead address.
                Assert.Contains("تم ارسال الطلب ولم يتم رفع المرفق", browser.Html);        // the request is kept, without its file
                // RequestWith succeeds here only because the request row was saved. Its cast would
                // throw if no value row existed.
                Assert.Equal(0L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Emp_Request_Attachment WHERE Fk_Emp_Req_ID = @p0", RequestWith(unattached)));
            }
            // A fresh manager session reads the badge again. The count includes the request whose
            // upload failed.
            Assert.Equal(pending + 2, new Browser().Login("manager", "manager123").Badge("BRequestNumerNotify"));     // both requests
        }

        [Fact]
        public void MyRequestsCreatesListsEditsAndDeletes()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // Saving with the -1 type triggers the compare validator, and no request is sent.
                browser.Get("/HR/PG_Employee_Request.aspx").Post(Content + "DropDownList_ReqType", "-1", Content + "LinkButton_Save", "Send");
                Assert.Contains("<span id=\"ctl00_ContentPlaceHolder1_CompareValidator1\" style=\"color:Red;\">Choose the request type", browser.Html);

                string purpose = "Car " + Guid.NewGuid().ToString("N");
                browser.Post("__EVENTTARGET", Content + "DropDownList_ReqType", Content + "DropDownList_ReqType", "1");
                // One multipart post carries both the fields and the file. The type must be
                // selected first, or these fields do not exist.
                browser.PostFile(Content + "FileUploadControl", "car.png", Photo, Content + "DropDownList_ReqType", "1", Content + "Amount", "900",
                    Content + "Purpose", purpose, Content + "NeededBy", "01/02/2027", Content + "Details", "Repair", Content + "PayIn", "Cash",
                    Content + "LinkButton_Save", "Send");
                Assert.Contains("تم ارسال الطلب بنجاح", browser.Html);
                long id = RequestWith(purpose);
                // The grid row shows the request id followed by the name of its type.
                Assert.Contains("<td>" + id + "</td><td>Salary advance</td>", browser.Html);

                // RowButton finds the post-back name of the edit link in the row whose cell holds
                // this id.
                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_Edit"));
                Assert.Contains("<option selected=\"selected\" value=\"1\">Salary advance</option>", browser.Html);
                // Edit mode fills the form with the stored values.
                Assert.Equal("900", browser.Value(Content + "Amount"));
                Assert.Equal(purpose, browser.Value(Content + "Purpose"));
                Assert.Contains("<option selected=\"selected\" value=\"Cash\">Cash</option>", browser.Html);
                browser.Post(Content + "DropDownList_ReqType", "1", Content + "Amount", "950", Content + "Purpose", purpose, Content + "NeededBy", "01/02/2027",
                    Content + "Details", "Repair", Content + "PayIn", "Bank transfer", Content + "LinkButton_Save", "Send");
                Assert.Contains("تم ارسال الطلب بنجاح", browser.Html);
                // A single value row for the unchanged purpose shows that saving in edit mode
                // updates this request and does not add a second one.
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Requset_Value WHERE Req_Val_Value = @p0", purpose));
                // The edit must not route the request again. It keeps one trace row for employee
                // 1.
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT COUNT(*) FROM Request_Trace WHERE FK_Emp_Req_ID = @p0 AND FK_Emp_ID = 1", id));
                // The status page shows the edited amount and pay-in, read back from the database.
                browser.Get("/HR/PG_MyRequestStatus.aspx").Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_ViewRequest"));
                Assert.Contains("<td>Amount / المبلغ</td><td>950</td>", browser.Html);
                Assert.Contains("<td>Paid in / طريقة الصرف</td><td>Bank transfer</td>", browser.Html);

                browser.Get("/HR/PG_Employee_Request.aspx");
                // Edit mode is entered here only to show that a later plain Get discards it.
                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_Edit"));
                string other = "Bike " + Guid.NewGuid().ToString("N");          // the page opened again starts a new request
                browser.Get("/HR/PG_Employee_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_ReqType", Content + "DropDownList_ReqType", "1");
                browser.Post(Content + "DropDownList_ReqType", "1", Content + "Amount", "300", Content + "Purpose", other, Content + "NeededBy", "01/03/2027",
                    Content + "Details", "Bike", Content + "PayIn", "Cash", Content + "LinkButton_Save", "Send");
                // A different id shows that the save created a new request.
                Assert.NotEqual(id, RequestWith(other));
                // The old request keeps its purpose under attribute 2, so the edit state did not
                // leak into the new request.
                Assert.Equal(purpose, TestDatabase.Scalar(HrDb, "SELECT Req_Val_Value FROM Requset_Value WHERE FK_Emp_Req_ID = @p0 AND FK_Req_Attrib_ID = 2", id));

                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_Delete"));
                Assert.Contains("alert('تم الحذف بنجاح')", browser.Html);
                Assert.DoesNotContain("<td>" + id + "</td>", browser.Html);
                // The delete only clears Emp_Req_Status. The row stays in the table and drops out
                // of the grid.
                Assert.Equal(false, TestDatabase.Scalar(HrDb, "SELECT Emp_Req_Status FROM Employee_Request WHERE Emp_Req_ID = @p0", id));
            }
        }

        [Fact]
        public void RequestStatusShowsValuesTraceAndAttachmentAndPrintsTheTrace()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                string purpose = "School " + Guid.NewGuid().ToString("N");
                browser.Get("/HR/PG_Post_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_RequestType",
                    Content + "DropDownList_RequestType", "1");
                PostTypeOne(browser, purpose);
                long id = RequestWith(purpose);

                browser.Get("/HR/PG_MyRequestStatus.aspx");
                Assert.Contains("<td>" + id + "</td><td>Salary advance</td>", browser.Html);
                // The view button opens the details popup, which the page marks with
                // display:block.
                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_ViewRequest"));
                Assert.Contains("Panel_RequestDetails\" class=\"popup\" style=\"display:block;\"", browser.Html);
                Assert.Contains("<td>Purpose / الغرض</td><td>" + purpose + "</td>", browser.Html);

                // The status popup lists the trace steps. The first step is the direct manager.
                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_RequestStatus"));
                Assert.Contains("Panel_RequestStatus\" class=\"popup\" style=\"display:block;\"", browser.Html);
                Assert.Contains("<td>Direct manager</td><td>Omar Saleh</td>", browser.Html);
                Assert.Contains("تحت الطلب", browser.Html);

                string stored = (string)TestDatabase.Scalar(HrDb, "SELECT Original_file_name FROM Emp_Request_Attachment WHERE Fk_Emp_Req_ID = @p0", id);
                File.Delete(Path.Combine(Browser.Run, "site", "TempFiles", stored));    // the copy that the upload left; the preview fetches the file from FTP
                // note.png is the name PostTypeOne uploads. The preview must fetch it again from
                // FTP because the local copy was just deleted.
                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_Prev"));
                Assert.Contains("window.open('../TempFiles/note.png');printImage.print();", browser.Html);
                Assert.Equal(Photo, browser.Download("/TempFiles/note.png"));

                // This button only writes a window.open script, so the test loads the report
                // viewer itself in the same session.
                browser.Post("__EVENTTARGET", RowButton(browser, id, "LinkButton_ViewRequestStatus"));
                Assert.Contains("window.open(\"../Reports/PG_ReportViewer.aspx\", \"mywindow\"", browser.Html);
                browser.Get("/Reports/PG_ReportViewer.aspx");
                Assert.Contains("<div class=\"report RPT_RequestTrace\">", browser.Html);
                // The first trace report row holds the request id, step 1 and approver 1.
                Assert.Contains("<td>" + id + "</td><td>1</td><td>1</td>", browser.Html);       // the trace: request, step 1, Omar
                Assert.Contains("<div class=\"report Rpt_SubReport_RequestTrace\">", browser.Html);
                Assert.Contains("<td>" + purpose + "</td>", browser.Html);
            }
        }

        [Fact]
        public void AdminAddsEditsAndDeletesAFieldAndThePostingFormFollows()
        {
            // A new type per run keeps the fields and steps made here away from the seeded types
            // that other tests post.
            int type = NewRequestType("Test type " + Guid.NewGuid().ToString("N"));
            string name = "F" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Two sessions run at once. Each admin change is checked on the employee's next load
            // of the posting form.
            using (var admin = new Browser().Login("hr", "hr123456"))
            using (var employee = new Browser().Login("employee", "employee123"))
            {
                // Selecting the type first makes the save attach the field to it and makes the
                // grid list its fields.
                admin.Get("/HR/Admin/PG_Request_Attribute.aspx").Post("__EVENTTARGET", Content + "DropDownList_ReqType",
                    Content + "DropDownList_ReqType", type.ToString());
                SaveField(admin, type, name, "Copies wanted");
                Assert.Contains("alert('تم الحفظ بنجاح')", admin.Html);
                Assert.Contains("<td>" + name + "</td><td>Copies wanted</td><td>Number</td>", admin.Html);
                // The field's name becomes the control name on the posting form, after the content
                // prefix.
                Assert.Contains(">Copies wanted</span><input type=\"text\" name=\"" + Content + name + "\"", PostingForm(employee, type));

                long field = (long)TestDatabase.Scalar(HrDb, "SELECT Req_Attrib_ID FROM Request_Attribute WHERE Req_Attrib_Name = @p0", name);
                // Rows of this grid are located by the name cell, not by the id.
                admin.Post("__EVENTTARGET", RowButton(admin, field, "LinkButton_Edit", name));
                Assert.Contains("value=\"Copies wanted\"", admin.Html);
                // The save after an edit post updates the field, which is why a different alert is
                // expected.
                SaveField(admin, type, name, "Number of copies");
                Assert.Contains("alert('تم التعديل بنجاح')", admin.Html);
                Assert.Contains(">Number of copies</span>", PostingForm(employee, type));

                admin.Post("__EVENTTARGET", RowButton(admin, field, "LinkButton_Delete", name));
                Assert.Contains("alert('تم الحذف بنجاح')", admin.Html);
                Assert.DoesNotContain(name, admin.Html);
                // A deleted field no longer appears on the posting form.
                Assert.DoesNotContain(name, PostingForm(employee, type));
            }
        }

        [Fact]
        public void AdminAddsEditsReordersAndDeletesWorkflowSteps()
        {
            int type = NewRequestType("Test type " + Guid.NewGuid().ToString("N"));
            using (var admin = new Browser().Login("hr", "hr123456"))
            {
                admin.Get("/HR/Admin/PG_Request_WorkFlow.aspx").Post("__EVENTTARGET", Content + "ddl_RequestType", Content + "ddl_RequestType", type.ToString());
                // A new type starts with no steps.
                Assert.Contains("<td>No data</td>", admin.Html);
                // The position values are option values of the footer's position list.
                AddStep(admin, type, "Manager review", "2");
                AddStep(admin, type, "HR check", "1");
                // Added in this order, the steps get orders 1 and 2. The reorder checks below rely
                // on that.
                long first = Step(type, "Manager review"), second = Step(type, "HR check");
                Assert.Contains("<td>Manager review</td>", admin.Html);
                Assert.Contains(">Finance Manager</span>", admin.Html);

                admin.Post("__EVENTTARGET", RowButton(admin, first, "LinkButton_Edit"));
                // ctl02 is the first data row in a GridView's naming. Only the step being edited
                // is in that row.
                string row = Content + "GridView_RequestWorkFlow$ctl02$";
                admin.Post("__EVENTTARGET", row + "LinkButton_Update", Content + "ddl_RequestType", type.ToString(), row + "txt_ReqWFStepName", "Manager approval",
                    row + "ddl_Position_ID", "0", row + "ddl_Req_WF_Accept", second.ToString(), row + "ddl_Req_WF_Reject", "0");
                Assert.Contains("<td>Manager approval</td>", admin.Html);
                Assert.Equal(second, TestDatabase.Scalar(HrDb, "SELECT Req_WF_Accept FROM Request_WorkFlow WHERE Req_WF_ID = @p0", first));

                admin.Post("__EVENTTARGET", RowButton(admin, second, "Lbtn_Up"));
                // Moving up swaps the orders of the two steps: second becomes 1 and first becomes
                // 2.
                Assert.Equal(1L, TestDatabase.Scalar(HrDb, "SELECT Req_WF_Order FROM Request_WorkFlow WHERE Req_WF_ID = @p0", second));
                Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT Req_WF_Order FROM Request_WorkFlow WHERE Req_WF_ID = @p0", first));
                Assert.True(admin.Html.IndexOf("<td>HR check</td>") < admin.Html.IndexOf("<td>Manager approval</td>"));

                // Inserted directly with order 4, leaving no step at order 3. last_insert_rowid
                // returns the new SQLite id.
                long third = (long)TestDatabase.Scalar(HrDb, "INSERT INTO Request_WorkFlow (Req_WF_StepName, FK_Position_ID, Req_WF_Order, FK_Req_Type_ID, Req_WF_Status) " +
                    "VALUES ('Finance check', 2, 4, @p0, 1); SELECT last_insert_rowid();", type);      // after a deleted step 3
                // Reloading the grid gives the new row a link to post.
                admin.Get("/HR/Admin/PG_Request_WorkFlow.aspx").Post("__EVENTTARGET", Content + "ddl_RequestType", Content + "ddl_RequestType", type.ToString());
                admin.Post("__EVENTTARGET", RowButton(admin, third, "Lbtn_Up"));
                Assert.Equal(2L, TestDatabase.Scalar(HrDb, "SELECT Req_WF_Order FROM Request_WorkFlow WHERE Req_WF_ID = @p0", third));
                // The move swaps orders with the nearest step above, not order minus one. Third
                // takes 2 from first, and first takes 4.
                Assert.Equal(4L, TestDatabase.Scalar(HrDb, "SELECT Req_WF_Order FROM Request_WorkFlow WHERE Req_WF_ID = @p0", first));

                admin.Post("__EVENTTARGET", RowButton(admin, first, "LinkButton_delete"));
                Assert.DoesNotContain("Manager approval", admin.Html);
                // The delete only sets Req_WF_Status to false, and the row leaves the grid.
                Assert.Equal(false, TestDatabase.Scalar(HrDb, "SELECT Req_WF_Status FROM Request_WorkFlow WHERE Req_WF_ID = @p0", first));
            }
        }

        [Fact]
        public void RequestProcessPageOpensInTheFrame()
        {
            using (var browser = new Browser().Login("employee", "employee123").Get("/HR/PG_Request_Process.aspx"))
            {
                // The page loads directly. A 200 status and an unchanged URL show there was no
                // redirect, and the menu text shows it sits in the site frame.
                Assert.Equal(200, browser.Status);
                Assert.EndsWith("/HR/PG_Request_Process.aspx", browser.Url);
                Assert.Contains("Request process / سير الطلبات", browser.Html);
                Assert.Contains("My Profile", browser.Html);
            }
        }

        /// <summary>Type 2 has no workflow: refused while TakeActionWithoutWorkflow is '0', sent straight to its executor (HR) on '1'.</summary>
        [Fact]
        public void TypeWithoutWorkflowIsRefusedUnlessTheSettingSendsItToTheExecutor()
        {
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                string addressee = "Embassy " + Guid.NewGuid().ToString("N");
                browser.Get("/HR/PG_Post_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_RequestType",
                    Content + "DropDownList_RequestType", "2");
                // With no workflow for type 2 and the setting at '0', the send is refused and no
                // value rows are written.
                browser.Post(Content + "DropDownList_RequestType", "2", Content + "Addressee", addressee, Content + "Button1", "Send");
                Assert.Contains("لا يوجد مسير أعمال لهذا الطلب", browser.Html);
                Assert.Null(TestDatabase.Scalar(HrDb, "SELECT FK_Emp_Req_ID FROM Requset_Value WHERE Req_Val_Value = @p0", addressee));

                // The HR executor's badge is read before the setting changes, to expect exactly
                // one more.
                int executable = new Browser().Login("hr", "hr123456").Badge("ExecuteRequ_New");
                TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = '1' WHERE FK_Sett_ID = 81");
                try
                {
                    // The browser is still on the refused page, so the same form is posted again.
                    // This time the setting lets it through.
                    browser.Post(Content + "DropDownList_RequestType", "2", Content + "Addressee", addressee, Content + "Button1", "Send");
                }
                finally
                {
                    // Reset to '0', the value this test expects at its start, before any assertion
                    // can fail.
                    TestDatabase.Execute(HrDb, "UPDATE Branch_Setting SET Branch_Sett_Value = '0' WHERE FK_Sett_ID = 81");
                }
                Assert.Contains("تم ارسال الطلب بنجاح", browser.Html);
                long id = RequestWith(addressee);
                // With no workflow steps, the request is stored as finally approved and goes to
                // execution.
                Assert.Equal(true, TestDatabase.Scalar(HrDb, "SELECT Emp_FinalApprove FROM Employee_Request WHERE Emp_Req_ID = @p0", id));
                Assert.Equal(executable + 1, new Browser().Login("hr", "hr123456").Badge("ExecuteRequ_New"));
            }
        }

        /// <summary>A first step on a position goes to the employee who holds that position (HR's position 1: Huda).</summary>
        [Fact]
        public void FirstStepOnAPositionGoesToTheEmployeeInThatPosition()
        {
            int type = NewRequestType("Test type " + Guid.NewGuid().ToString("N"));
            // One step on position 1, plus a Text field named Note, whose control name becomes
            // Content + "Note".
            TestDatabase.Execute(HrDb, "INSERT INTO Request_WorkFlow (Req_WF_StepName, FK_Position_ID, Req_WF_Order, FK_Req_Type_ID, Req_WF_Status) " +
                "VALUES ('HR', 1, 1, @p0, 1);" +
                "INSERT INTO Request_Attribute (Req_Attrib_Name, Req_Attrib_Type, Req_Attrib_Status, FK_Req_Type_ID, Req_Attrib_Lable) " +
                "VALUES ('Note', 'Text', 1, @p0, 'Note')", type);
            string note = "Note " + Guid.NewGuid().ToString("N");
            using (var browser = new Browser().Login("employee", "employee123"))
            {
                // Loading and selecting the type gives the next post the page state and the Note
                // control.
                PostingForm(browser, type);
                browser.Post(Content + "DropDownList_RequestType", type.ToString(), Content + "Note", note, Content + "Button1", "Send");
                Assert.Contains("تم ارسال الطلب بنجاح", browser.Html);
            }
            // The one trace row of the request names employee 3, the holder of position 1.
            Assert.Equal(3L, TestDatabase.Scalar(HrDb, "SELECT FK_Emp_ID FROM Request_Trace WHERE FK_Emp_Req_ID = @p0", RequestWith(note)));
        }

        /// <summary>A first step on the head of the employee's department, for an employee without a position, is refused on both posting pages.</summary>
        [Fact]
        public void HeadManagerStepWithoutAPositionIsRefused()
        {
            int type = NewRequestType("Test type " + Guid.NewGuid().ToString("N"));
            // The step has no position and has Req_Head_Manager set, so the approver is looked up
            // from the poster's own department.
            TestDatabase.Execute(HrDb, "INSERT INTO Request_WorkFlow (Req_WF_StepName, Req_WF_Order, FK_Req_Type_ID, Req_WF_Status, Req_Head_Manager) " +
                "VALUES ('Head', 1, @p0, 1, 1);" +
                "INSERT INTO Request_Attribute (Req_Attrib_Name, Req_Attrib_Type, Req_Attrib_Status, FK_Req_Type_ID, Req_Attrib_Lable) " +
                "VALUES ('Note', 'Text', 1, @p0, 'Note')", type);
            string note = "Note " + Guid.NewGuid().ToString("N");
            // Turns off employee 2's positions, so the head-manager lookup finds no approver. The
            // finally block turns them back on.
            TestDatabase.Execute(HrDb, "UPDATE Employee_Position SET Emp_Position_Status = 0 WHERE FK_Emp_ID = 2");
            try
            {
                using (var browser = new Browser().Login("employee", "employee123"))
                {
                    PostingForm(browser, type);
                    browser.Post(Content + "DropDownList_RequestType", type.ToString(), Content + "Note", note, Content + "Button1", "Send");
                    Assert.Contains("لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة", browser.Html);

                    // The same type is posted on the second page, which has its own type list and
                    // save button.
                    browser.Get("/HR/PG_Employee_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_ReqType", Content + "DropDownList_ReqType", type.ToString());
                    browser.Post(Content + "DropDownList_ReqType", type.ToString(), Content + "Note", note, Content + "LinkButton_Save", "Send");
                    Assert.Contains("لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة", browser.Html);
                }
            }
            finally
            {
                TestDatabase.Execute(HrDb, "UPDATE Employee_Position SET Emp_Position_Status = 1 WHERE FK_Emp_ID = 2");
            }
            // Neither refused post left any value rows.
            Assert.Null(TestDatabase.Scalar(HrDb, "SELECT FK_Emp_Req_ID FROM Requset_Value WHERE Req_Val_Value = @p0", note));
        }

        /// <summary>
        /// Sends type 1's five fields and note.png in one multipart post on PG_Post_Request. The
        /// caller must have selected type 1 first.
        /// </summary>
        private static void PostTypeOne(Browser browser, string purpose)
        {
            browser.PostFile(Content + "FileUploadControl", "note.png", Photo, Content + "DropDownList_RequestType", "1", Content + "Amount", "1500",
                Content + "Purpose", purpose, Content + "NeededBy", "01/12/2026", Content + "Details", "For the new flat", Content + "PayIn", "Bank transfer",
                Content + "Button1", "Send");
        }

        /// <summary>The posting form of PG_Post_Request with the fields of this request type.</summary>
        private static string PostingForm(Browser employee, int type)
        {
            // Selecting the type through its post-back returns the page with that type's fields,
            // or without them once they are deleted.
            return employee.Get("/HR/PG_Post_Request.aspx").Post("__EVENTTARGET", Content + "DropDownList_RequestType",
                Content + "DropDownList_RequestType", type.ToString()).Html;
        }

        private static void SaveField(Browser admin, int type, string name, string caption)
        {
            // One save serves both adding and editing. The page's mode decides which it does. The
            // field is saved as Number, and the checkbox set to on keeps it active.
            admin.Post("__EVENTTARGET", Content + "LinkButton_Save", Content + "DropDownList_ReqType", type.ToString(), Content + "txtBox_Attrib_Name", name,
                Content + "txt_LabelCaption", caption, Content + "DropDownList_Attribute_Type", "Number", Content + "CheckBox_Status", "on");
        }

        private static void AddStep(Browser admin, int type, string name, string position)
        {
            // The footer row's control prefix depends on how many rows the grid shows, so it is
            // read from the insert textbox's name on the current page.
            string footer = Regex.Match(admin.Html, "name=\"(" + Regex.Escape(Content) + "GridView_RequestWorkFlow\\$ctl\\d+\\$)txt_newReqWFStepName\"").Groups[1].Value;
            admin.Post("__EVENTTARGET", footer + "LinkButton_Insert", Content + "ddl_RequestType", type.ToString(), footer + "txt_newReqWFStepName", name,
                footer + "ddl_newPosition_ID", position, footer + "ddl_newReqWFAccept", "0", footer + "ddl_newReqWFReject", "0");
        }

        private static long Step(int type, string name)
        {
            // Step names are unique within the new type each test makes.
            return (long)TestDatabase.Scalar(HrDb, "SELECT Req_WF_ID FROM Request_WorkFlow WHERE FK_Req_Type_ID = @p0 AND Req_WF_StepName = @p1", type, name);
        }

        private static long RequestWith(string value)
        {
            // The value must be unique. A missing row gives a null Scalar, and unboxing null
            // throws NullReferenceException.
            return (long)TestDatabase.Scalar(HrDb, "SELECT FK_Emp_Req_ID FROM Requset_Value WHERE Req_Val_Value = @p0", value);
        }

        /// <summary>The post-back name of a link in the grid row that shows this id (or this text).</summary>
        private static string RowButton(Browser browser, long id, string button, string rowText = null)
        {
            // With rowText, the row is matched by a whole cell. Otherwise it is matched by the id
            // between tags.
            return browser.RowControl(rowText != null ? "<td>" + rowText + "</td>" : ">" + id + "</", button);
        }
    }
}
