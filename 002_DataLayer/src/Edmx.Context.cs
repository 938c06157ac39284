/*
 * Exposes the HR database to the rest of the program through one Entity Framework DbContext. Each
 * DbSet property is a queryable, change-tracked table or view, and one function import runs a
 * store function for vacation balances. The model is read from the EDMX metadata named in the
 * connection string, not built from the classes, which is why the code-first hook is blocked.
 * Callers create a context, query or change its sets, and call SaveChanges on that same instance.
 * Entities loaded through one context are tracked only by that context, so edits made through
 * another instance are not saved by it.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
public partial class HRMSNewEntities : DbContext
{
    /// <summary>
    /// Resolves the connection string by the name HRMSNewEntities from the application config file, so
    /// the host project's config must contain that entry or the first query fails.
    /// </summary>
    public HRMSNewEntities()
        : base("name=HRMSNewEntities")
    {
    } 
    /// <summary>
    /// EF calls OnModelCreating only when it must build a model from the CLR classes themselves.
    /// With a metadata-based connection string, the model comes from the EDMX and this method does
    /// not run.
    /// </summary>
    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
        // Throwing UnintentionalCodeFirstException makes a connection string without EDMX metadata
        // fail at first use. Without it, EF would build a convention-based Code First model and
        // database mapping that need not match the mapped schema.
        throw new UnintentionalCodeFirstException();
    }

    /// <summary>
    /// Every set is virtual with a public setter. The DbContext base constructor finds and assigns
    /// DbSet properties by reflection, and virtual lets a test subclass or mock replace a set.
    /// Queries go through the property name, which is not always the entity type name.
    /// </summary>
    public virtual DbSet<Attendance> Attendances { get; set; }
    public virtual DbSet<Absence_Type> Absence_Type { get; set; }
    public virtual DbSet<Employee> Employees { get; set; }
    public virtual DbSet<Candidate> Candidates { get; set; }
    public virtual DbSet<Candidate_Position> Candidate_Position { get; set; }
    /// <summary>
    /// The property name differs from its entity type: Candidate_Status_Type rows are reached
    /// through db.Candidate_Status, so a search by the type name will not find this set.
    /// </summary>
    public virtual DbSet<Candidate_Status_Type> Candidate_Status { get; set; }
    public virtual DbSet<Contract> Contracts { get; set; }
    public virtual DbSet<Contract_Merit> Contract_Merit { get; set; }
    public virtual DbSet<Contract_Reign> Contract_Reign { get; set; }
    public virtual DbSet<Contract_Room_Node> Contract_Room_Node { get; set; }
    public virtual DbSet<Contract_Type> Contract_Type { get; set; }
    public virtual DbSet<Employee_Contract_Template> Employee_Contract_Template { get; set; }
    public virtual DbSet<Organization_File> Organization_File { get; set; }
    public virtual DbSet<Employee_Account> Employee_Account { get; set; }
    public virtual DbSet<Employee_Addition> Employee_Addition { get; set; }
    public virtual DbSet<Employee_Deduction> Employee_Deduction { get; set; }
    public virtual DbSet<Employee_Interval_Summary_Of_Absence> Employee_Interval_Summary_Of_Absence { get; set; }
    public virtual DbSet<Insurance> Insurances { get; set; }
    public virtual DbSet<Salary_transfer_Data> Salary_transfer_Data { get; set; }
    public virtual DbSet<Turnover> Turnovers { get; set; }
    public virtual DbSet<EmployeeRequest_Type> EmployeeRequest_Type { get; set; }
    public virtual DbSet<Employee_Request> Employee_Request { get; set; }
    public virtual DbSet<Request_Attribute> Request_Attribute { get; set; }
    public virtual DbSet<Request_Trace> Request_Trace { get; set; }
    public virtual DbSet<Request_Trace_Auto> Request_Trace_Auto { get; set; }
    public virtual DbSet<Request_Type> Request_Type { get; set; }
    public virtual DbSet<Request_WorkFlow> Request_WorkFlow { get; set; }
    public virtual DbSet<Requset_Value> Requset_Value { get; set; }
    public virtual DbSet<Interview> Interviews { get; set; }
    public virtual DbSet<Interview_Candidates> Interview_Candidates { get; set; }
    public virtual DbSet<Interview_Interviewers> Interview_Interviewers { get; set; }
    public virtual DbSet<JobTitle> JobTitles { get; set; }
    public virtual DbSet<Job_Post_Requisition> Job_Post_Requisition { get; set; }
    public virtual DbSet<Machine> Machines { get; set; }
    public virtual DbSet<Machine_Users> Machine_Users { get; set; }
    public virtual DbSet<MainContract_Template> MainContract_Template { get; set; }
    public virtual DbSet<Marital_Status> Marital_Status { get; set; }
    public virtual DbSet<Merit> Merits { get; set; }
    public virtual DbSet<Message> Messages { get; set; }
    public virtual DbSet<Message_Attachments> Message_Attachments { get; set; }
    public virtual DbSet<Message_To> Message_To { get; set; }
    public virtual DbSet<Money_Pay_Turnover> Money_Pay_Turnover { get; set; }
    public virtual DbSet<Nationality> Nationalities { get; set; }
    public virtual DbSet<Payroll> Payrolls { get; set; }
    public virtual DbSet<Payroll_Employee_Addition> Payroll_Employee_Addition { get; set; }
    public virtual DbSet<Payroll_Employee_Deduction> Payroll_Employee_Deduction { get; set; }
    public virtual DbSet<Payroll_Employee_WorkingHours> Payroll_Employee_WorkingHours { get; set; }
    public virtual DbSet<Payroll_Overtime> Payroll_Overtime { get; set; }
    public virtual DbSet<Payroll_Turnover_Type> Payroll_Turnover_Type { get; set; }
    public virtual DbSet<Position> Positions { get; set; }
    public virtual DbSet<Reign> Reigns { get; set; }
    public virtual DbSet<ReignCategory> ReignCategories { get; set; }
    public virtual DbSet<Relative_Types> Relative_Types { get; set; }
    public virtual DbSet<Academic_Grade> Academic_Grade { get; set; }
    public virtual DbSet<Absence_Permission> Absence_Permission { get; set; }
    public virtual DbSet<Employee_Defination> Employee_Defination { get; set; }
    public virtual DbSet<Candidate_Attachment> Candidate_Attachment { get; set; }
    public virtual DbSet<Candidate_Attachment_Type> Candidate_Attachment_Type { get; set; }
    public virtual DbSet<Attendance_Correction_Reason> Attendance_Correction_Reason { get; set; }
    public virtual DbSet<Organization> Organizations { get; set; }
    public virtual DbSet<Branch> Branches { get; set; }
    public virtual DbSet<Branch_Department> Branch_Department { get; set; }
    public virtual DbSet<Claim> Claim { get; set; }
    public virtual DbSet<Claim_Type> Claim_Type { get; set; }
    public virtual DbSet<Device_Type> Device_Type { get; set; }
    public virtual DbSet<Employee_Attachment> Employee_Attachment { get; set; }
    public virtual DbSet<Employee_Machine> Employee_Machine { get; set; }
    public virtual DbSet<Employee_Position> Employee_Position { get; set; }
    public virtual DbSet<Employee_Qualification> Employee_Qualification { get; set; }
    public virtual DbSet<Employee_Relatives> Employee_Relatives { get; set; }
    public virtual DbSet<Employee_Request_File> Employee_Request_File { get; set; }
    public virtual DbSet<Employee_Request_History> Employee_Request_History { get; set; }
    /// <summary>
    /// Queried like any table, but its rows are flat report records whose joined names, dates and
    /// amounts arrive as plain columns rather than as navigation properties.
    /// </summary>
    public virtual DbSet<UVW_EmploeeAllDataReport> UVW_EmploeeAllDataReport { get; set; }
    public virtual DbSet<Absense> Absenses { get; set; }
    public virtual DbSet<Absense_Procdure_Type> Absense_Procdure_Type { get; set; }
    public virtual DbSet<Absense_Procedure> Absense_Procedure { get; set; }
    public virtual DbSet<Addition_Type> Addition_Type { get; set; }
    public virtual DbSet<Allowance_Type> Allowance_Type { get; set; }
    public virtual DbSet<Branch_Holiday> Branch_Holiday { get; set; }
    public virtual DbSet<Branch_Setting> Branch_Setting { get; set; }
    public virtual DbSet<Certification> Certifications { get; set; }
    public virtual DbSet<City> Cities { get; set; }
    public virtual DbSet<Contact_Type> Contact_Type { get; set; }
    public virtual DbSet<Contract_NonMonthlyAllowances> Contract_NonMonthlyAllowances { get; set; }
    public virtual DbSet<Contract_Position> Contract_Position { get; set; }
    public virtual DbSet<Deduction_Type> Deduction_Type { get; set; }
    public virtual DbSet<Department_Head> Department_Head { get; set; }
    public virtual DbSet<Department> Departments { get; set; }
    public virtual DbSet<Emp_Request_Attachment> Emp_Request_Attachment { get; set; }
    public virtual DbSet<Employee_Addition_Detail> Employee_Addition_Detail { get; set; }
    public virtual DbSet<Employee_Address> Employee_Address { get; set; }
    public virtual DbSet<Employee_Certification> Employee_Certification { get; set; }
    public virtual DbSet<Employee_Complaint> Employee_Complaint { get; set; }
    public virtual DbSet<Employee_Contact> Employee_Contact { get; set; }
    public virtual DbSet<Employee_Deduction_Detail> Employee_Deduction_Detail { get; set; }
    public virtual DbSet<Employee_Evacuation> Employee_Evacuation { get; set; }
    public virtual DbSet<Employee_OverTime> Employee_OverTime { get; set; }
    public virtual DbSet<Employee_Warning> Employee_Warning { get; set; }
    public virtual DbSet<Evaluation> Evaluation { get; set; }
    public virtual DbSet<Evaluation_Type> Evaluation_Type { get; set; }
    public virtual DbSet<Evaluation_Option> Evaluation_Option { get; set; }
    public virtual DbSet<Employee_Evaluation> Employee_Evaluation { get; set; }
    public virtual DbSet<Employee_Evaluation_Options> Employee_Evaluation_Options { get; set; }
    public virtual DbSet<File_Type> File_Type { get; set; }
    public virtual DbSet<File> Files { get; set; }
    public virtual DbSet<Salutation> Salutations { get; set; }
    public virtual DbSet<Setting> Settings { get; set; }
    public virtual DbSet<Shift_Employee> Shift_Employee { get; set; }
    public virtual DbSet<Shift> Shifts { get; set; }
    /// <summary>
    /// Like UVW_EmploeeAllDataReport, this set and the next return view-shaped rows typed as
    /// entities, so LINQ filters on them run in the database like those on the other sets.
    /// </summary>
    public virtual DbSet<UVW_EmployeeContract> UVW_EmployeeContract { get; set; }
    public virtual DbSet<UVW_EmployeePayroll> UVW_EmployeePayroll { get; set; }
    public virtual DbSet<Vacation_Type> Vacation_Type { get; set; }
    public virtual DbSet<Vacation> Vacations { get; set; }
    public virtual DbSet<Warning_Type> Warning_Type { get; set; }
    public virtual DbSet<WorkDirectly> WorkDirectlies { get; set; }
    public virtual DbSet<WorkHours_Type> WorkHours_Type { get; set; }

    /// <summary>
    /// Runs the GetVacationBalanceByEmployee_New function import and materializes each returned row
    /// as a GetVacationBalanceByEmployee_New_Result. The ObjectResult streams from an open data
    /// reader, so it can be enumerated only once. It must be read, for example with ToList, before
    /// the context is disposed.
    /// </summary>
    public virtual ObjectResult<GetVacationBalanceByEmployee_New_Result> GetVacationBalanceByEmployee_New(Nullable<long> emp_ID)
    {
        // A null emp_ID still needs a typed parameter: the typeof(long) overload sends a database
        // null typed as long, while a value sends that id, so 42 becomes Emp_ID = 42. The
        // parameter name must match the function import's parameter name.
        var emp_IDParameter = emp_ID.HasValue ?
            new ObjectParameter("Emp_ID", emp_ID) :
            new ObjectParameter("Emp_ID", typeof(long));
        // DbContext has no ExecuteFunction, so the call goes through the ObjectContext it wraps.
        // The string must match the function import's name in the conceptual model, or EF throws
        // when the method is called.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetVacationBalanceByEmployee_New_Result>("GetVacationBalanceByEmployee_New", emp_IDParameter);
    }
}

}
