/*
 * Tests the request and workflow controllers on a fresh HR database. One test checks that a
 * request is offered for execution to its type's position only once every trace step has accepted
 * it. The other checks that a workflow step added before a read of the step list still reaches the
 * database on Save.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessControllers.Controllers;
using Xunit;

namespace Tests.HR
{
    public class RequestsControllerTests
    {
        [Fact]
        public void RequestIsExecutableOnlyOnceNoStepWaits()
        {
            string db = TestDatabase.CreateHr();
            TestDatabase.Execute(db,
                "INSERT INTO Request_Type (Req_Type_ID, Req_Type_Name, Req_Type_Status, FK_Position_ID) VALUES (1, 'Advance', 1, 5);" +
                "INSERT INTO Employee_Request (Emp_Req_ID, FK_Emp_ID, FK_Req_Type_ID, Emp_Req_Status, Emp_FinalApprove) VALUES (1, 2, 1, 1, 1), (2, 2, 1, 1, 1);" +
                // Request 1 was accepted by the manager and waits for HR; request 2 was accepted at both steps.
                "INSERT INTO Request_Trace (FK_Emp_Req_ID, FK_Emp_ID, Req_Trace_Status) VALUES (1, 1, 1), (1, 3, NULL), (2, 1, 1), (2, 3, 1);");
            // Position 5 is the one the request type names. Both queries are expected to leave out
            // request 1, whose HR trace status is still null, and return request 2 alone.
            var positions = new List<long> { 5 };
            Assert.Equal(new long[] { 2 }, new RequestsController().GetExecutRequests(positions).Select(r => r.Emp_Req_ID));
            Assert.Equal(new long[] { 2 }, new RequestsController().searchRequests(positions, null, null, null, null).Select(r => r.Emp_Req_ID));
        }

        [Fact]
        public void WorkflowStepAddedBeforeTheStepListIsSaved()
        {
            string db = TestDatabase.CreateHr();
            var controller = new RequestFlowController();
            controller.Add(new DataLayer.Request_WorkFlow { FK_Req_Type_ID = 1, Req_WF_StepName = "Manager", Req_WF_Order = 1, Req_WF_Status = true });
            // The read comes between Add and Save, so the test expects the pending step to survive
            // it and be written.
            controller.SelectAllByRequestTypeID(1);
            controller.Save();

            Assert.Equal("Manager", TestDatabase.Scalar(db, "SELECT Req_WF_StepName FROM Request_WorkFlow WHERE FK_Req_Type_ID = 1"));
        }
    }
}
