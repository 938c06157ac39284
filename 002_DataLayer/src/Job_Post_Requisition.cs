/*
 * A job requisition that records a department, a job title, a contract type, age and salary
 * ranges, opening and closing dates, and a creator. Candidates and interviews hang off it.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Job_Post_Requisition
{

    public Job_Post_Requisition()
    {

        // Both collections start empty so candidates and interviews can be added to a new
        // requisition directly.
        this.Candidates = new HashSet<Candidate>();

        this.Interviews = new HashSet<Interview>();

    }


    public long Job_Post_Req_ID { get; set; }

    public Nullable<long> FK_Branch_Dept_ID { get; set; }

    /// <summary>
    /// FK_JobTitle_ID is the only non-nullable foreign key here; on a new instance it is 0 until
    /// set, so every requisition must carry a real job title id.
    /// </summary>
    public int FK_JobTitle_ID { get; set; }

    public Nullable<int> FK_Contract_Type_ID { get; set; }

    public Nullable<int> Job_Post_NumOfPos { get; set; }

    /// <summary>
    /// Start and end bounds for age and salary are independent nullable values. Nothing in this
    /// class keeps start at or below end, so callers must enforce that order.
    /// </summary>
    public Nullable<int> Job_Post_Age_Rang_Start { get; set; }

    public Nullable<int> Job_Post_Age_Range_End { get; set; }

    public Nullable<decimal> Job_Post_Salary_Start { get; set; }

    public Nullable<decimal> Job_Post_Salary_End { get; set; }

    /// <summary>
    /// Creation and close dates are both nullable.
    /// </summary>
    public Nullable<System.DateTime> Job_Post_Creation_Date { get; set; }

    public Nullable<System.DateTime> Job_Post_Close_Date { get; set; }

    public Nullable<long> FK_Emp_ID_Creator { get; set; }

    public Nullable<bool> Job_Post_Status { get; set; }

    public string Job_Post_Name { get; set; }

    public Nullable<int> Job_Post_Experience_Years { get; set; }

    public string jop_post_qualification { get; set; }



    public virtual Contract_Type Contract_Type { get; set; }

    public virtual JobTitle JobTitle { get; set; }

    public virtual Employee Employee { get; set; }

    public virtual ICollection<Candidate> Candidates { get; set; }

    public virtual ICollection<Interview> Interviews { get; set; }

    public virtual Branch_Department Branch_Department { get; set; }

}

}
