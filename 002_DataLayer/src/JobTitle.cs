/*
 * A job title entity scoped by an organization id, with a code, Arabic and English names, a status
 * flag, and links to employee positions and job requisitions.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class JobTitle
{

    public JobTitle()
    {

        // Both collections start empty, so newly created titles can collect positions and
        // requisitions without a null check.
        this.Employee_Position = new HashSet<Employee_Position>();

        this.Job_Post_Requisition = new HashSet<Job_Post_Requisition>();

    }


    public int JobTitle_ID { get; set; }

    public string JobTitle_Name { get; set; }

    /// <summary>
    /// JobTitle_Status is a nullable bool, so null is a third state distinct from false, and
    /// filters must handle it.
    /// </summary>
    public Nullable<bool> JobTitle_Status { get; set; }

    public Nullable<long> FK_Org_ID { get; set; }

    public string Job_Title_Code { get; set; }

    public string JobTitle_Name_En { get; set; }



    public virtual ICollection<Employee_Position> Employee_Position { get; set; }

    public virtual ICollection<Job_Post_Requisition> Job_Post_Requisition { get; set; }

}

}
