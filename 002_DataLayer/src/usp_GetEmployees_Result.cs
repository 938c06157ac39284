/*
 * Receives a short employee row: ID, code and names under Emp_Name_Arabic and Emp_Name_English.
 */
namespace DataLayer
{
    using System.Data.Objects.DataClasses;

    public partial class usp_GetEmployees_Result
    {

        public long Emp_ID { get; set; }

        public string Emp_Code { get; set; }

        public string Emp_Name_Arabic { get; set; }

        public string Emp_Name_English { get; set; }

    }

}
