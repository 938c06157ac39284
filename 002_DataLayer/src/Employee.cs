/*
 * Holds one employee's own columns plus a virtual collection for each kind of related row, from
 * absences and requests to payroll and messages. The controllers mostly query those related sets
 * by the employee's key, or by FK_UserID and FK_Org_ID, rather than walking these collections.
 * They also reach back here from the other side, as the printed evaluation does for Emp_Code and
 * the name parts. A new employee starts with empty collections, so children can be attached before
 * the first save.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// An employee of an organization and branch; FK_UserID links the security user who signs in as this employee.
    /// </summary>
    public partial class Employee
    {
        /// <summary>
        /// Every collection property below gets its own HashSet here, so Add or Count on a freshly
        /// built employee needs no null check.
        /// </summary>
        public Employee()
        {
            this.Absenses = new HashSet<Absense>();
            this.Absense_Procedure = new HashSet<Absense_Procedure>();
            this.Allowances = new HashSet<Allowance>();
            this.Appointments = new HashSet<Appointment>();
            this.Attendances = new HashSet<Attendance>();
            this.Bank_Installments = new HashSet<Bank_Installments>();
            this.Bank_loan = new HashSet<Bank_loan>();
            this.Contracts = new HashSet<Contract>();
            this.Employee_Addition2 = new HashSet<Employee_Addition>();
            this.Employee_Address = new HashSet<Employee_Address>();
            this.Employee_Certification = new HashSet<Employee_Certification>();
            this.Employee_Complaint = new HashSet<Employee_Complaint>();
            this.Employee_Contact = new HashSet<Employee_Contact>();
            this.Employee_Deduction = new HashSet<Employee_Deduction>();
            this.Employee_Evacuation = new HashSet<Employee_Evacuation>();
            this.Employee_Evaluation = new HashSet<Employee_Evaluation>();
            this.Employee_Machine = new HashSet<Employee_Machine>();
            this.Employee_Notify = new HashSet<Employee_Notify>();
            this.Employee_OverTime = new HashSet<Employee_OverTime>();
            this.Employee_Position = new HashSet<Employee_Position>();
            this.Employee_Relatives = new HashSet<Employee_Relatives>();
            this.Employee_Request = new HashSet<Employee_Request>();
            this.Employee_Warning = new HashSet<Employee_Warning>();
            this.Files = new HashSet<File>();
            this.Interview_Interviewers = new HashSet<Interview_Interviewers>();
            this.Job_Post_Requisition = new HashSet<Job_Post_Requisition>();
            this.Messages = new HashSet<Message>();
            this.Message_To = new HashSet<Message_To>();
            this.Payroll_Employee_Addition = new HashSet<Payroll_Employee_Addition>();
            this.Payroll_Employee_Deduction = new HashSet<Payroll_Employee_Deduction>();
            this.Payroll_Employee_WorkingHours = new HashSet<Payroll_Employee_WorkingHours>();
            this.Payroll_Overtime = new HashSet<Payroll_Overtime>();
            this.Request_Trace = new HashSet<Request_Trace>();
            this.Request_Trace_Auto = new HashSet<Request_Trace_Auto>();
            this.Request_Type = new HashSet<Request_Type>();
            this.Shift_Employee = new HashSet<Shift_Employee>();
            this.Vacations = new HashSet<Vacation>();
        }
    
        /// <summary>
        /// The other rows carry this key as their employee reference, for example FK_Emp_ID on
        /// requests, trace steps and evaluations in the controllers.
        /// </summary>
        public long Emp_ID { get; set; }
        public string Emp_Code { get; set; }
        /// <summary>
        /// The printed evaluation joins first, middle and last name with single spaces, so the
        /// parts "A", "B" and "C" show as "A B C".
        /// </summary>
        public string Emp_First_Name { get; set; }
        public string Emp_Middle_Name { get; set; }
        public string Emp_Last_Name { get; set; }
        public string Emp_First_NameEn { get; set; }
        public string Emp_Middle_NameEn { get; set; }
        public string Emp_Last_NameEn { get; set; }
        public string Emp_Name_Ar { get; set; }
        public string Emp_Name_En { get; set; }
        public string Emp_Gender { get; set; }
        public Nullable<System.DateTime> Emp_DOB { get; set; }
        public string Emp_PhotoPath { get; set; }
        public string Emp_NID { get; set; }
        public string Emp_Passport_No { get; set; }
        public Nullable<System.DateTime> Emp_Passport_Expiration_Date { get; set; }
        public string Emp_Iqama_No { get; set; }
        public Nullable<System.DateTime> Emp_Iqama_Expiration_Date { get; set; }
        public string Emp_Visa_No { get; set; }
        public Nullable<System.DateTime> Emp_Visa_Expiration_Date { get; set; }
        public string Emp_Driving_License_No { get; set; }
        public Nullable<System.DateTime> Emp_Driving_License_Expiration_Date { get; set; }
        public Nullable<bool> Emp_IsUnderTraining { get; set; }
        public Nullable<bool> Emp_IsUnderTesting { get; set; }
        /// <summary>
        /// Nullable, like the status columns that the controllers filter with == true; in such a
        /// filter a null value counts as not active.
        /// </summary>
        public Nullable<bool> Emp_Status { get; set; }
        public Nullable<int> Emp_Vac_Balance { get; set; }
        public Nullable<int> Emp_VacationDays { get; set; }
        public Nullable<System.DateTime> Emp_FirstWorkDay { get; set; }
        public Nullable<int> FK_Emp_Academic_Grade_ID { get; set; }
        public Nullable<int> FK_Emp_Nationality_ID { get; set; }
        public Nullable<int> FK_Marital_Status { get; set; }
        public Nullable<int> FK_Emp_Salutation_ID { get; set; }
        /// <summary>
        /// WarningController compares this with the requested orgId, so a warning is listed only
        /// when its employee belongs to that organization.
        /// </summary>
        public Nullable<long> FK_Org_ID { get; set; }
        public Nullable<long> FK_Branch_ID { get; set; }
        /// <summary>
        /// NewMasterWarning and SearchNew find an employee's warnings by this column, starting from
        /// the signed-in user's ID instead of Emp_ID.
        /// </summary>
        public Nullable<long> FK_UserID { get; set; }
        public Nullable<long> FK_Manager_Emp_ID { get; set; }
    
        /// <summary>
        /// Because these navigations are virtual, Entity Framework with lazy loading on can load
        /// the related rows on first access. That access needs the controller's context to be open,
        /// so it must come before Dispose.
        /// </summary>
        public virtual Academic_Grade Academic_Grade { get; set; }
        public virtual Marital_Status Marital_Status { get; set; }
        public virtual Nationality Nationality { get; set; }
        public virtual Salutation Salutation { get; set; }
        public virtual ICollection<Absense> Absenses { get; set; }
        public virtual ICollection<Absense_Procedure> Absense_Procedure { get; set; }
        public virtual ICollection<Allowance> Allowances { get; set; }
        public virtual ICollection<Appointment> Appointments { get; set; }
        public virtual ICollection<Attendance> Attendances { get; set; }
        public virtual ICollection<Bank_Installments> Bank_Installments { get; set; }
        public virtual ICollection<Bank_loan> Bank_loan { get; set; }
        public virtual ICollection<Contract> Contracts { get; set; }
        public virtual ICollection<Employee_Addition> Employee_Addition2 { get; set; }
        public virtual ICollection<Employee_Address> Employee_Address { get; set; }
        public virtual ICollection<Employee_Certification> Employee_Certification { get; set; }
        public virtual ICollection<Employee_Complaint> Employee_Complaint { get; set; }
        public virtual ICollection<Employee_Contact> Employee_Contact { get; set; }
        public virtual ICollection<Employee_Deduction> Employee_Deduction { get; set; }
        public virtual ICollection<Employee_Evacuation> Employee_Evacuation { get; set; }
        /// <summary>
        /// EvaluationController lists an employee's evaluations by FK_Emp_ID, newest first. It
        /// includes Evaluation_Type so that each type name comes back without another query.
        /// </summary>
        public virtual ICollection<Employee_Evaluation> Employee_Evaluation { get; set; }
        public virtual ICollection<Employee_Machine> Employee_Machine { get; set; }
        public virtual ICollection<Employee_Notify> Employee_Notify { get; set; }
        public virtual ICollection<Employee_OverTime> Employee_OverTime { get; set; }
        public virtual ICollection<Employee_Position> Employee_Position { get; set; }
        public virtual ICollection<Employee_Relatives> Employee_Relatives { get; set; }
        /// <summary>
        /// RequestsController reads requests by FK_Emp_ID straight from its context, not through
        /// this collection. Those whose Emp_Req_Status is not true are left out as deleted.
        /// </summary>
        public virtual ICollection<Employee_Request> Employee_Request { get; set; }
        /// <summary>
        /// WarningController goes from the warning to its employee (w.Employee) to filter by
        /// FK_UserID and FK_Org_ID. It uses FK_Creator_ID for the warnings an employee has issued.
        /// </summary>
        public virtual ICollection<Employee_Warning> Employee_Warning { get; set; }
        public virtual ICollection<File> Files { get; set; }
        public virtual ICollection<Interview_Interviewers> Interview_Interviewers { get; set; }
        public virtual ICollection<Job_Post_Requisition> Job_Post_Requisition { get; set; }
        /// <summary>
        /// MessagesController treats Message_To rows matched by MsgTo_EmpID as the inbox, counting
        /// and listing them. It queries sent messages by Msg_From instead.
        /// </summary>
        public virtual ICollection<Message> Messages { get; set; }
        public virtual ICollection<Message_To> Message_To { get; set; }
        public virtual ICollection<Payroll_Employee_Addition> Payroll_Employee_Addition { get; set; }
        public virtual ICollection<Payroll_Employee_Deduction> Payroll_Employee_Deduction { get; set; }
        public virtual ICollection<Payroll_Employee_WorkingHours> Payroll_Employee_WorkingHours { get; set; }
        public virtual ICollection<Payroll_Overtime> Payroll_Overtime { get; set; }
        /// <summary>
        /// A Request_Trace row with FK_Emp_ID equal to this employee and a null Req_Trace_Status is
        /// a step waiting for the employee's decision. A true or false status is a decision already
        /// taken, accepted or rejected.
        /// </summary>
        public virtual ICollection<Request_Trace> Request_Trace { get; set; }
        public virtual ICollection<Request_Trace_Auto> Request_Trace_Auto { get; set; }
        public virtual ICollection<Request_Type> Request_Type { get; set; }
        public virtual ICollection<Shift_Employee> Shift_Employee { get; set; }
        public virtual ICollection<Vacation> Vacations { get; set; }
    }
}
