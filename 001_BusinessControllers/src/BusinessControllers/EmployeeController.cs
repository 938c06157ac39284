/*
 * Reads and edits employee records and their related rows (positions, contacts, addresses,
 * certifications, complaints, vacations, contracts, files) through one Entity Framework context
 * held in a field. Most queries are limited to the organization or branch stored in SessionData.
 * The Add, Update and Delete methods only stage changes on that context, and nothing reaches the
 * database until Save calls SaveChanges, so callers run one or more edits and then Save on the
 * same instance. Deletes are soft: they set a status flag to false rather than removing the row.
 * Several search methods replace the shared context with a fresh one before querying.
 */
using System;
using System.Collections.Generic;
using BusinessController;
using DataLayer;
using System.Linq;
using BusinessControllers.CustomizedObjects;
using HRMS.BusinessControllers.CustomizedObjects;
using HRMS.Common.CommonClasses;
namespace BusinessControllers
{
    /// <summary>
    /// One instance owns one context, so every entity it returns stays tracked by that context
    /// until Dispose. Edits made to those entities are written by the next Save.
    /// </summary>
    public class EmployeeController : Controller<Employee>, IController<Employee>, IDisposable
    {
        /// <summary>
        /// Shared by every method. Staged adds, property changes and soft deletes pile up here
        /// until Save. SelectAllVacationByEmpId, SelectAllVacationByContractID, SearchFiles,
        /// SearchFilesByEmpIDAndFtype and GetFile_TypeByID assign a new context to this field, so
        /// anything staged on the earlier context is not written by a later Save.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();
        /// <summary>
        /// Follows the position row to its branch-department link and returns that link's
        /// department ID. Exactly one position row must match; if none does, SingleOrDefault gives
        /// null and reading Branch_Department throws.
        /// </summary>
        public long SelectDeptByEmpID(long Emp_PosID)
        {
           return Convert.ToInt64( context.Employee_Position.SingleOrDefault(e => e.Emp_Position_ID == (Emp_PosID)).Branch_Department.FK_Dept_ID);
        }
        /// <summary>
        /// Gives one entry per position row in the session organization, not one per employee, so
        /// an employee holding two positions appears twice. Each entry carries that row's position
        /// ID.
        /// </summary>
        public ICollection<EmployeePostion> GetAllEmployeesOnPositions()
        {
            // The name is first, middle and last joined by single spaces, so an empty middle name
            // leaves two spaces between first and last.
            return context.Employee_Position.Where(p => p.Position.FK_Org_ID == SessionData.Organization_ID)
                .Select(p => new EmployeePostion
                {
                    Emp_ID = p.Employee.Emp_ID,
                    Emp_Name = p.Employee.Emp_First_Name + " " + p.Employee.Emp_Middle_Name + " " + p.Employee.Emp_Last_Name,
                    FK_PostionID = (long)p.FK_Position_ID,
                    Emp_Gender = p.Employee.Emp_Gender,
                    Emp_DOB = p.Employee.Emp_DOB,
                    ImagePath = p.Employee.Emp_PhotoPath
                }).ToList();
        }
        /// <summary>
        /// Each filter is skipped when its argument is null or empty; for the date of birth and
        /// nationality, only null skips it. For example, SearchEmployee(null, "Ali", "", null, "M",
        /// null, null) returns every employee in the organization whose first name is exactly "Ali"
        /// and whose gender is "M". String filters match whole values exactly, not parts of them.
        /// </summary>
        public ICollection<EmployeeView> SearchEmployee(string empCode, string empFirstName, string empMiddleName, string empLastName,string Gender,DateTime? dob, int? Nat_ID)
        {
            var emps = context.Employees.Where(
                b => b.FK_Org_ID == SessionData.Organization_ID && 
                    (b.Emp_Code==empCode || string.IsNullOrEmpty(empCode))
                &&  (b.Emp_First_Name==empFirstName || string.IsNullOrEmpty(empFirstName))
                &&  (b.Emp_Middle_Name==empMiddleName || string.IsNullOrEmpty(empMiddleName))
                &&  (b.Emp_Last_Name==empLastName || string.IsNullOrEmpty(empLastName))
                && (b.Emp_Gender == Gender || string.IsNullOrEmpty(Gender))
                && ((b.Emp_DOB== dob|| dob==null) && (b.FK_Emp_Nationality_ID== Nat_ID||Nat_ID==null)))
                .Select(b => new EmployeeView
                {
                    Emp_ID = b.Emp_ID,
                    Emp_Name = b.Emp_First_Name + " " + b.Emp_Middle_Name + " " +b.Emp_Last_Name,
                    Emp_Code = b.Emp_Code,
                    Nationality = (DataLayer.Nationality)b.Nationality,
                    Emp_DOB = b.Emp_DOB,
                    Emp_Gender = b.Emp_Gender
                }).ToList();
            return  emps.ToList();
        }
        /// <summary>
        /// Returns active employees of the session organization whose first, middle or last name
        /// contains the text. The text is also matched against first+middle and first+middle+last
        /// joined by spaces. So "Ali Ahmed" matches first name Ali with middle name Ahmed, but "Ali
        /// Hassan" does not match when a middle name sits between those two.
        /// </summary>
        public ICollection<EmployeeView> SelectEmpsByName(string name)
        {
            
           var emps= context.Employees.Where(e => e.FK_Org_ID == SessionData.Organization_ID 
               && e.Emp_Status == true && (e.Emp_First_Name.Contains(name) || e.Emp_Middle_Name.Contains(name) ||
              e.Emp_Last_Name.Contains(name) || (e.Emp_First_Name+" "+e.Emp_Middle_Name).Contains(name) || (e.Emp_First_Name + " " + e.Emp_Middle_Name+" "+e.Emp_Last_Name).Contains(name)))

                .Select(e => new EmployeeView
                {
                    Emp_ID = e.Emp_ID,
                    Emp_Code = e.Emp_Code,
                    Emp_Name = e.Emp_First_Name + " " + e.Emp_Middle_Name + " " + e.Emp_Last_Name
                }).ToList();
            return emps;
        }
        /// <summary>
        /// Returns null when no file row has that stored server name for that employee.
        /// </summary>
        public File GetFileByServerName(string FileServer_Name,long Emp_ID)
        {
            return context.Files.Where(f => f.File_Server_Name == FileServer_Name && f.FK_Emp_ID == Emp_ID).FirstOrDefault();
        }
        /// <summary>
        /// Returns the employee's first contact whose contact type ID is 3, or null if none exists.
        /// The contact's status flag is not checked.
        /// </summary>
        public Employee_Contact SelectEmployee_ContactByEmpID(long EmpID)
        {
            return context.Employee_Contact.FirstOrDefault(c => c.FK_Emp_ID == EmpID && c.FK_Contact_Type_ID == 3);
        }
        /// <summary>
        /// With no employees at all, it returns "emp-1". Otherwise it builds the next code from the
        /// largest existing code. The count and the search cover employees of every organization,
        /// not only the session one.
        /// </summary>
        public string GetEmployeeCode()
        {
            if (context.Employees.Count() == 0)
            {
                return "emp-1";
            }
            else
            {
                // Sorting by length first and then by text makes numeric order hold for codes that
                // share the same prefix.
                string[] empCode = context.Employees.Select(e => e.Emp_Code).OrderByDescending(c => c.Length).ThenByDescending(c => c).FirstOrDefault().Split('-');
                // Splits the largest code on '-' and adds one to its second part; "emp-41" gives
                // "emp-42". A longer code ranks above a shorter one, so "emp-10" ranks above
                // "emp-9" as its number does. A code with no '-' throws
                // IndexOutOfRangeException, and a non-numeric second part throws FormatException.
                return empCode[0] + '-' + (Convert.ToInt32(empCode[1]) + 1);
            }
        }
        /// <summary>
        /// Returns a list of zero or one employee. A null id matches no row.
        /// </summary>
        public ICollection<Employee> SelectByEmpID(long? id)
        {
            return context.Employees.Where(e => e.Emp_ID == id).ToList();
        }
        public ICollection<Machine> SelectAllMachines()
        {
            return context.Machines.Where(m => m.FK_BranchID == SessionData.Branch_ID).ToList();
        }
        /// <summary>
        /// Looks up the branch setting for the session branch by its setting name, and only when
        /// the setting is active. It returns "" when no such row exists; SingleOrDefault throws if
        /// more than one row matches.
        /// </summary>
        public string getDiplayFnameAndLName()
        {
            var item = context.Branch_Setting.SingleOrDefault(s => s.Setting.Sett_Name == "DisplayFirstNameAndLastNameOfEmployee" && s.Setting.Sett_Status == true&&s.FK_Branch_ID == SessionData.Branch_ID);
            if (item == null)
                return "";
            else
                return item.Branch_Sett_Value;
        }
        /// <summary>
        /// Projects every employee of the session organization, active or not, into the view shape
        /// used by the search screens.
        /// </summary>
        public ICollection<EmployeeView> SelectSearchEmps()
        {
            return context.Employees.Where(e => e.FK_Org_ID == SessionData.Organization_ID).Select(e => new EmployeeView
            {
                Emp_ID = e.Emp_ID,
                Emp_Code = e.Emp_Code,
                Emp_Name = e.Emp_First_Name + " " + e.Emp_Middle_Name + " " + e.Emp_Last_Name,
                Nationality = (DataLayer.Nationality)e.Nationality,
                Emp_DOB = e.Emp_DOB,
                Emp_Gender = e.Emp_Gender,

            }).ToList();
        }
        public ICollection<Employee> SelectEmpByEmpCode(string empcode)
        {
           return context.Employees.Where(e => e.Emp_Code == empcode && e.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        /// <summary>
        /// An expiration date equal to or before the current local time counts as expired, so a
        /// document expiring today is listed once that moment has passed. Rows whose date is
        /// missing do not satisfy the comparison.
        /// </summary>
        public ICollection<Employee> SelectEmpExpiredLisence()
        {
            return context.Employees.Where(e => e.Emp_Driving_License_Expiration_Date <= DateTime.Now && e.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        /// <summary>
        /// Follows the same rule as the licence query, using the passport expiration date.
        /// </summary>
        public ICollection<Employee> SelectEmpExpiredPassports()
        {
            return context.Employees.Where(e => e.Emp_Passport_Expiration_Date <= DateTime.Now && e.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        /// <summary>
        /// Follows the same rule as the licence query, using the iqama expiration date.
        /// </summary>
        public ICollection<Employee> SelectEmpExpiredIqama()
        {
            return context.Employees.Where(e => e.Emp_Iqama_Expiration_Date <= DateTime.Now&& e.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        /// <summary>
        /// Follows the same rule as the licence query, using the visa expiration date.
        /// </summary>
        public ICollection<Employee> SelectEmpExpiredVisas()
        {

            return context.Employees.Where(e => e.Emp_Visa_Expiration_Date <= DateTime.Now && e.FK_Org_ID == SessionData.Organization_ID).ToList();
        }


        /// <summary>
        /// Goes through the position rows, so an employee with two positions under the same job
        /// title is listed twice. Position status is not checked.
        /// </summary>
        public ICollection<Employee> SelectEmpByJobtitle(long id)
        {
            var emps = context.Employee_Position.Where(s => s.FK_JobTitle_ID == id && s.Employee.FK_Org_ID == SessionData.Organization_ID).Select(e =>e.Employee).ToList();
                return emps;
        }

        public ICollection<Employee> SelectEmpByDegree(long id)
        {
                return context.Employees.Where(s => s.FK_Emp_Academic_Grade_ID == id && s.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        public ICollection<Employee> SelectEmpByNationality(long id)
        {
            return context.Employees.Where(s => s.FK_Emp_Nationality_ID == id && s.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        /// <summary>
        /// Pass true for employees flagged as under training, false for the rest.
        /// </summary>
        public ICollection<Employee> SelectEmpByUnderTrainning(bool under)
        {
            return context.Employees.Where(s => s.Emp_IsUnderTraining == under && s.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        public ICollection<Employee> SelectEmpByNID(string NID)
        {
            return context.Employees.Where(e => e.Emp_NID == NID && e.FK_Org_ID == SessionData.Organization_ID).ToList();
        }
        
        /// <summary>
        /// Only stages the row on the context. It is written when Save runs, and a database error
        /// surfaces there, not in this method's return value.
        /// </summary>
        public bool AddEmpWorkDirectly(WorkDirectly entity)
        {
            try
            {
                context.WorkDirectlies.Add(entity);
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Stages the employee; the row and its generated ID exist in the database only after Save.
        /// </summary>
        public bool Add(Employee entity)
       {
           try
           {
               context.Employees.Add(entity);
               return true;
           }
           catch (Exception ex)
           {
               return false;
           }
       }
        /// <summary>
        /// Stages the attachment in the same way as Add_AttFile.
        /// </summary>
        public bool Add_Attat(Emp_Request_Attachment entity)
        {
            try
            {
                context.Emp_Request_Attachment.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null when the employee is missing, inactive or belongs to another organization.
        /// </summary>
        public string SelectEmpCode_ById(long id)
        {
            Employee emp = context.Employees.FirstOrDefault(e => e.Emp_ID == id && e.FK_Org_ID == SessionData.Organization_ID && e.Emp_Status == true);
            if (emp != null)
                return emp.Emp_Code;
            else
                return null;
        }
        /// <summary>
        /// Lists active vacations of active employees in the session organization and branch,
        /// newest start first. A null empId lists every such employee. The start and end bounds
        /// apply separately, so a vacation must lie inside the window. For example, with Start 1
        /// March and End 31 March, a vacation from 25 February to 3 March is excluded.
        /// </summary>
        public ICollection<Vacation> SearchVacationByEmpId(DateTime? Start, DateTime? End,long? empId)
        {
            // The cast throws when the session has no organization, so the session must be set
            // before this is called.
            long OegId = (long)SessionData.Organization_ID;
            var vacations = context.Vacations.Where(v => v.Vac_Status == true
                        && v.Employee.Emp_Status == true
                        && v.Employee.FK_Org_ID == OegId
                        && ((v.FK_Emp_ID == empId || empId == null) && (v.Employee.FK_Branch_ID == SessionData.Branch_ID))
                        && (v.Vac_Date_Start >= Start || Start == null)
                        && (v.Vac_Date_End <= End || End == null)
                         )
                     .OrderByDescending(v => v.Vac_Date_Start);

            return vacations.ToList();
        }
        /// <summary>
        /// Returns 0 when no active employee of the session organization and branch has that code,
        /// so 0 means "not found" to callers.
        /// </summary>
        public long SelectEmpId_ByCode(string code)
        {
            long OrgId = (long)SessionData.Organization_ID;
            Employee Emp = context.Employees.FirstOrDefault(e => e.Emp_Code == code && e.Emp_Status == true && e.FK_Org_ID==OrgId&&e.FK_Branch_ID == SessionData.Branch_ID);
            if (Emp != null)
            {
                return Emp.Emp_ID;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Lists active vacations of the employee within the session branch, newest created first.
        /// </summary>
        public ICollection<Vacation> SelectAllVacationByEmpId(long Id)
        {
            // Starts a fresh context so the list is read from the database rather than from
            // entities already tracked.
            context = new HRMSNewEntities();
            var vac = context.Vacations.Where(v => v.Vac_Status == true && v.FK_Emp_ID == Id && v.Employee.FK_Branch_ID == SessionData.Branch_ID).OrderByDescending(v => v.Vac_CreateDate);
            return vac.ToList();
        }
        /// <summary>
        /// Calls the context's GetVacationBalanceByEmployee_New function and copies the first row's
        /// three values into a new result object. The function must return at least one row; an
        /// empty result makes FirstOrDefault return null and the property read throws.
        /// </summary>
        public GetVacationBalanceByEmployee_New_Result GETVacationBalanceByEmployee_New(long? Emp_ID)
        {
            GetVacationBalanceByEmployee_New_Result res = new GetVacationBalanceByEmployee_New_Result();
            var result = context.GetVacationBalanceByEmployee_New(Emp_ID).ToList();
            res.CountractsVacCount = result.FirstOrDefault().CountractsVacCount;
            res.restvac = result.FirstOrDefault().restvac;
            res.VacationDays = result.FirstOrDefault().VacationDays;
            return res;
        }
        /// <summary>
        /// Reads the report view for one employee who is active and has an active position in the
        /// session branch. Returns null when the query throws, for example when OrgID is null and
        /// the cast fails. An empty list therefore means no match, while null means an error.
        /// </summary>
        public ICollection<UVW_EmploeeAllDataReport> SelectEmploeeAllDataReport(long? OrgID, long Emp_Id)
        {
            try
            {
               return context.UVW_EmploeeAllDataReport.Where(e => e.Emp_ID == Emp_Id  && e.FK_Org_ID == (long)OrgID
                && e.Emp_Status == true && e.Emp_Position_IsActive== true && e.Emp_Position_Status==true
                && e.FK_Branch_ID == SessionData.Branch_ID).ToList(); 
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns every contract of the employee whose status flag is true, whether or not it is
        /// the active one.
        /// </summary>
        public List<Contract> SelectContracts_ById(long id)
        {
            var cont = context.Contracts.Where(c => c.FK_Emp_ID == id && c.Contract_Status == true).ToList();
            return cont;
        }
        /// <summary>
        /// Single throws when no employee has this ID. The stored balance is converted to int.
        /// </summary>
        public int GetVacationBalanceByEmpId(long Emp_ID)
        {
            Employee Emp = context.Employees.Single(x => x.Emp_ID == Emp_ID);
            return Convert.ToInt32(Emp.Emp_Vac_Balance);
        }
        public Vacation_Type GetVacationByType(int Fk_Vac_Id)
        {
            return context.Vacation_Type.Where(v => v.Vac_Type_ID == Fk_Vac_Id).SingleOrDefault();
        }

            /// <summary>
            /// Sums ticket counts over every vacation on the contract, whatever its status. arr[0]
            /// holds the employee's tickets and arr[1] the family tickets. With no vacations, both
            /// are 0. For example, vacations with tickets 2, null, 1 and family tickets 1, 3, null
            /// give [3, 4].
            /// </summary>
            public int?[] SelectContract_By_Contract_Id(long contract_Id)
            {
                Contract c = context.Contracts.FirstOrDefault(e => e.Contract_ID == contract_Id);
                int?[] arr = new int?[2];
                int? Count_Tickets = 0;
                int? Count_Family_Tickets = 0;
                var vacations = context.Vacations.Where(v => v.Fk_Contract_ID == contract_Id).ToList();

                if (vacations.Count == 0)
                {
                    arr[0] = 0;
                    arr[1] = 0;


                }
                else
                {
                    foreach (var item in vacations)
                    {
                        // Null counts are replaced with 0 on the tracked vacation itself, not on a
                        // copy. A later Save on this instance writes those zeros to the database.
                        if (item.NoOfTickets == null)
                        {
                            item.NoOfTickets = 0;
                        }
                        if (item.NoOfFamilyTickets == null)
                        {
                            item.NoOfFamilyTickets = 0;
                        }
                        Count_Tickets = Count_Tickets + item.NoOfTickets;
                        Count_Family_Tickets = Count_Family_Tickets + item.NoOfFamilyTickets;
                        arr[0] = Count_Tickets;
                        arr[1] = Count_Family_Tickets;
                    }
                }
               

                return arr;
            }
        /// <summary>
        /// Lists the employee's active vacations on one contract, limited to vacation types marked
        /// deductible and to the session branch, newest created first. A fresh context is used, as
        /// in SelectAllVacationByEmpId.
        /// </summary>
        public ICollection<Vacation> SelectAllVacationByContractID(long Emp_ID, long Contract_ID)
        {
            context = new HRMSNewEntities();
            var vac = context.Vacations.Where(v => v.Vac_Status == true && v.Fk_Contract_ID==Contract_ID && v.FK_Emp_ID == Emp_ID && v.Employee.FK_Branch_ID == SessionData.Branch_ID &&v.Vacation_Type.Is_Deductible==true).OrderByDescending(v => v.Vac_CreateDate);
            return vac.ToList();
        }
        /// <summary>
        /// Returns null when the contract does not belong to that employee. SingleOrDefault throws
        /// on more than one match.
        /// </summary>
        public Contract GetContractById(long Fk_Emp_Id, long Contract_Id)
        {
            return context.Contracts.Where(v => v.FK_Emp_ID == Fk_Emp_Id && v.Contract_ID== Contract_Id).SingleOrDefault();
        }
        /// <summary>
        /// Includes vacations of every status, unlike the listing methods that require Vac_Status.
        /// </summary>
        public List<Vacation> GetVacationByEmpId(long Fk_Emp_Id, long Fk_Contract_Id)
        {
            return context.Vacations.Where(v => v.FK_Emp_ID == Fk_Emp_Id && v.Fk_Contract_ID== Fk_Contract_Id).ToList();

        }
        public Vacation GetVacById(long Vac_Id)
        { 
            return context.Vacations.Where(v => v.Vac_ID == Vac_Id).SingleOrDefault();
        }
        /// <summary>
        /// Returns the employee's contract marked active, or null. SingleOrDefault throws if more
        /// than one contract is active for the employee.
        /// </summary>
        public Contract GetActiveContractByEmpID(long Fk_Emp_Id)
        {
            return context.Contracts.Where(v => v.FK_Emp_ID == Fk_Emp_Id && v.Contract_Is_Active == true).SingleOrDefault();
        }
        /// <summary>
        /// Soft-deletes the vacation by clearing its status flag; the change is written by Save.
        /// Returns false when no vacation, or more than one, has that ID.
        /// </summary>
        public bool DeleteVacation_AssignVacation(long Vac_Id)
        {

            try
            {
                Vacation v_de = context.Vacations.Single(v => v.Vac_ID == Vac_Id);
                v_de.Vac_Status = false;
                context.Entry(v_de).CurrentValues.SetValues(v_de);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reports whether any WorkDirectly row already points at the same vacation as the given
        /// entity. Only the vacation ID of the argument is used.
        /// </summary>
        public bool CheckEmpWorkDirectly(WorkDirectly entity)
        { 
           
            try
            {
                WorkDirectly WD_De = context.WorkDirectlies.FirstOrDefault(w => w.FK_WorkDirectly_Vac_ID == entity.FK_WorkDirectly_Vac_ID);
                if (WD_De != null)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets the code on the tracked employee; it is written by Save. There is no try block, so
        /// an unknown ID throws when the code is assigned instead of returning false.
        /// </summary>
        public bool AddEmpCode(string EmpCode,long EmpID)
        { 
            Employee Emp = context.Employees.Where(E => E.Emp_ID == EmpID).FirstOrDefault();
            Emp.Emp_Code = EmpCode; 
            return true;
        }
       
        public bool AddEmpContact(Employee_Contact entity)
        {
            try
            {
                context.Employee_Contact.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool AddEmpAddress(Employee_Address entity)
        {
            try
            {
                context.Employee_Address.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool AddEmpCertification(Employee_Certification entity)
        {
            try
            {
                context.Employee_Certification.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the stored employee by ID and copies the argument's scalar values onto it, so the
        /// tracked row is what Save writes. Navigation properties on the argument are not copied.
        /// Returns false when no row, or more than one, has the ID.
        /// </summary>
        public bool Update(Employee entity)
        {
            try
            {
                Employee result = context.Employees.Single(e => e.Emp_ID == entity.Emp_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Works like Update, keyed on the contact ID.
        /// </summary>
        public bool UpdateEmployeeContacts(Employee_Contact entity)
        {
            try
            {
                Employee_Contact result = context.Employee_Contact.Single(e => e.Emp_Contact_ID == entity.Emp_Contact_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the highest contact ID, or 0 when the table is empty. The count check is needed
        /// because Max over an empty set of non-nullable values throws.
        /// </summary>
        public long MaxContact()
        {
            if (context.Employee_Contact.Count()>0)
            { 
                return context.Employee_Contact.Max(c => c.Emp_Contact_ID);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the highest position ID, or 0 when there are no position rows.
        /// </summary>
        public long MaxPosition()
        {
            if (context.Employee_Position.Count() > 0)
            {
                return context.Employee_Position.Max(c => c.Emp_Position_ID);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the highest address ID, or 0 when there are no address rows.
        /// </summary>
        public long MaxAddress()
        {
            if (context.Employee_Address.Count() > 0)
            {
                return context.Employee_Address.Max(c => c.Emp_Add_ID);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns the highest certification ID, or 0 when there are no certification rows.
        /// </summary>
        public long MaxCertificate()
        {
            if (context.Employee_Certification.Count() > 0)
            {
                return context.Employee_Certification.Max(c => c.Emp_Certi_ID);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Works like Update, keyed on the address ID.
        /// </summary>
        public bool UpdateEmployeeAddress(Employee_Address entity)
        {
            try
            {
                Employee_Address result = context.Employee_Address.Single(e => e.Emp_Add_ID == entity.Emp_Add_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Works like Update, keyed on the certification ID.
        /// </summary>
        public bool UpdateEmployeeCertification(Employee_Certification entity)
        {
            try
            {
                Employee_Certification result = context.Employee_Certification.Single(e => e.Emp_Certi_ID == entity.Emp_Certi_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Finds employees holding a position in a department of the shift's branch, then removes
        /// those already assigned to the shift. The shift must exist; an unknown ID leaves shift
        /// null and the next line throws.
        /// </summary>
        public ICollection<Employee> GetAllEmployeesNotInShift(long shift_ID)
        {
            Shift shift = context.Shifts.FirstOrDefault(s => s.Shift_ID == shift_ID);
            // Position status is not checked here, so employees with inactive position rows in the
            // branch are also included.
            var emps = context.Employee_Position.Where(e => e.Branch_Department.FK_Branch_ID == shift.FK_Branch_ID).Select(s => s.FK_Emp_ID).Except(shift.Shift_Employee.Select(s => s.FK_Emp_ID));
            var employe= context.Employees.Where(e =>emps.Contains(e.Emp_ID));
            return employe.ToList();


        }

        /// <summary>
        /// Returns employees of every organization, active or not.
        /// </summary>
        public ICollection<Employee> SelectAll()
        {
            return context.Employees.ToList();
        }
        /// <summary>
        /// Returns the employee's active positions in the department that are tied to an active
        /// contract position on an active contract. A position linked through two such contract
        /// rows appears twice.
        /// </summary>
        public ICollection<Employee_Position> SelectEmpsPositionsDDlByEmpID(long empID,long deptID)
        {
            return context.Contract_Position.Where(cp => cp.Employee_Position.FK_Emp_ID == empID
                && cp.Employee_Position.Emp_Position_Status == true && 
                cp.Employee_Position.Branch_Department.FK_Dept_ID == deptID
                && cp.Contract_Position_Status == true && cp.Contract.Contract_Is_Active == true).Select(cp=>cp.Employee_Position).ToList();
        }
        /// <summary>
        /// Applies the same rules as the method above, for every employee in the department.
        /// </summary>
        public ICollection<Employee_Position> SelectEmpsPositionsDDlByDeptID( long deptID)
        {
            return context.Contract_Position.Where(cp => cp.Employee_Position.Emp_Position_Status == true &&
                cp.Employee_Position.Branch_Department.FK_Dept_ID == deptID && cp.Contract_Position_Status == true 
                && cp.Contract.Contract_Is_Active == true).Select(cp => cp.Employee_Position).ToList();
        }
        /// <summary>
        /// Distinct compares the projected ID and name, so an employee with several positions in
        /// the department appears once.
        /// </summary>
        public ICollection<EmployeeView> SelectEmpsDDlByDeptID(long deptID)
        {
            return context.Employee_Position.Where(e => e.Branch_Department.FK_Dept_ID == deptID).Select(e => new EmployeeView
            {
                Emp_ID = (long)e.Employee.Emp_ID,
                Emp_Name = e.Employee.Emp_First_Name + " " + e.Employee.Emp_Middle_Name + " " + e.Employee.Emp_Last_Name,
            }).Distinct().ToList();
        }
        /// <summary>
        /// Lists active employees of the session organization. Distinct works on the projected ID,
        /// code and name.
        /// </summary>
        public ICollection<EmployeeView> SelectEmpsDDl()
        {
            return context.Employees.Where(e => e.FK_Org_ID == SessionData.Organization_ID &&e.Emp_Status==true).Select(e=>new EmployeeView
            {
                Emp_ID=e.Emp_ID,
                Emp_Code=e.Emp_Code,
                Emp_Name=e.Emp_First_Name+" "+e.Emp_Middle_Name+" "+e.Emp_Last_Name
            }).Distinct().ToList();
        }
        /// <summary>
        /// Lists active employees of the session organization whose direct manager is the given
        /// employee.
        /// </summary>
        public ICollection<EmployeeView> SelectEmpsForDirectManagerDDl(long Manager_ID)
        {
            return context.Employees.Where(e => e.FK_Org_ID == SessionData.Organization_ID && e.Emp_Status == true && e.FK_Manager_Emp_ID == Manager_ID).Select(e => new EmployeeView
            {
                Emp_ID = e.Emp_ID,
                Emp_Code = e.Emp_Code,
                Emp_Name = e.Emp_First_Name + " " + e.Emp_Middle_Name + " " + e.Emp_Last_Name
            }).Distinct().ToList();
        }

        /// <summary>
        /// Lists active employees of the session organization. OrgID is not used by the query.
        /// </summary>
        public ICollection<EmployeeView> SelectAllEmps()
        {
            long? OrgID = SessionData.Organization_ID;
            return context.Employees.Where(e => e.FK_Org_ID == SessionData.Organization_ID && e.Emp_Status == true).Select(e => new EmployeeView
            {
                Emp_ID = e.Emp_ID,
                Emp_Name = e.Emp_First_Name + " " + e.Emp_Middle_Name + " " + e.Emp_Last_Name,
                Emp_Code =e.Emp_Code
            }).Distinct().ToList();
        }
        /// <summary>
        /// The filter comes after the projection, yet it still runs in the query. The list holds
        /// zero or one entry.
        /// </summary>
        public ICollection<EmployeeView> SelectEmpById(long? Id)
        {
            var emps = context.Employees.Select(e => new EmployeeView
            {
                Emp_ID = e.Emp_ID,
                Emp_Name = e.Emp_First_Name + " " + e.Emp_Middle_Name + " " + e.Emp_Last_Name,
                Emp_Code = e.Emp_Code
            }).Where(e => e.Emp_ID == Id);
            return emps.ToList();

        }
        /// <summary>
        /// Returns null for an unknown ID, while Select_EmployeeByID throws in that case.
        /// </summary>
        public Employee SelectByID(long id)
        {
            return context.Employees.FirstOrDefault(e => e.Emp_ID == id);
        }
        /// <summary>
        /// Single throws when no employee, or more than one, matches. A null id matches no row.
        /// </summary>
        public Employee Select_EmployeeByID(long? id)
        {
            return context.Employees.Single(e => e.Emp_ID == id);
        }
        /// <summary>
        /// Returns the active employee linked to the security user, or null if there is none.
        /// </summary>
        public Employee SelectBySecurityUserID(long id)
        {
            return context.Employees.FirstOrDefault(e => e.FK_UserID == id && e.Emp_Status == true);
        }
        /// <summary>
        /// Only contacts whose status flag is set are returned, so soft-deleted rows stay hidden.
        /// The address and certification queries below follow the same rule.
        /// </summary>
        public ICollection<Employee_Contact> SelectEmployee_Contact(long id)
        {
            return context.Employee_Contact.Where(c => c.FK_Emp_ID == id&&c.Emp_Contact_Status==true).ToList();
        }
        public ICollection<Employee_Address> SelectEmployee_Address(long id)
        {
            return context.Employee_Address.Where(c => c.FK_Emp_ID == id && c.Emp_Add_Status == true).ToList();
        }
        public ICollection<Employee_Certification> SelectEmployee_Certification(long id)
        {
            return context.Employee_Certification.Where(c => c.FK_Emp_ID == id && c.Emp_Certi_Status == true).ToList();
        }
        /// <summary>
        /// These by-ID lookups use Single and throw for an unknown ID, and they also return
        /// soft-deleted rows.
        /// </summary>
        public Employee_Contact SelectContactById(long id)
        {
            return context.Employee_Contact.Single(c => c.Emp_Contact_ID == id);
        }
        public Employee_Address SelectAddressById(long id)
        {
            return context.Employee_Address.Single(c => c.Emp_Add_ID == id);
        }
        public Employee_Certification SelectCertificationById(long id)
        {
            return context.Employee_Certification.Single(c => c.Emp_Certi_ID == id);
        }
        /// <summary>
        /// Soft-deletes the certification by clearing its status flag on the tracked row; Save
        /// writes it. Returns false when the ID does not match exactly one row.
        /// </summary>
        public bool DeleteCertification(int id)
        {
            try
            {
                Employee_Certification cont = context.Employee_Certification.Single(c => c.Emp_Certi_ID== id);
                cont.Emp_Certi_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Soft-deletes the contact in the same way.
        /// </summary>
        public bool DeleteContact(int id)
        {
            try
            {
                Employee_Contact cont = context.Employee_Contact.Single(c => c.Emp_Contact_ID == id);
               
                cont.Emp_Contact_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public ICollection<Branch_Department> GetBranch_DepartmentByID(long ID)
        {
            return context.Branch_Department.Where(b => b.Branch_Dept_ID == ID).ToList();
        }
        /// <summary>
        /// Soft-deletes the address in the same way.
        /// </summary>
        public bool DeleteAddress(int id)
        {
            try
            {
                Employee_Address cont = context.Employee_Address.Single(c => c.Emp_Add_ID == id);
                cont.Emp_Add_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Soft-deletes the position in the same way.
        /// </summary>
        public bool DeletePosition(int id)
        {
            try
            {
                Employee_Position cont = context.Employee_Position.Single(c => c.Emp_Position_ID == id);
                cont.Emp_Position_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every add, edit and soft delete staged on the current context since the last
        /// save. Any database error is thrown here to the caller.
        /// </summary>
        public void Save()
        {
            context.SaveChanges();
        }




        public Employee_Position SelectEmployeePositionByID(long id)
        {
            return context.Employee_Position.FirstOrDefault(ep => ep.Emp_Position_ID == id);
        }
        /// <summary>
        /// Returns the first position row holding that position, or null. When several rows share
        /// the position, which one comes back is not ordered.
        /// </summary>
        public Employee_Position SelectEmployeePositionByPositionID(long id)
        {
            return context.Employee_Position.FirstOrDefault(ep => ep.FK_Position_ID == id);
        }
        /// <summary>
        /// Returns the employee's active positions, with the first active contract placed on the
        /// first position's contract property only. It returns null rather than an empty list when
        /// there are none, so callers must check for null.
        /// </summary>
        public ICollection<Employee_Position> SelectEmployeePositionsByEmpID(long empID)
        {
            var emp_Position = context.Employee_Position.Where(p => p.FK_Emp_ID == empID  &&p.Emp_Position_Status==true).ToList();
            if (emp_Position.Count > 0)
            {
                var emp_contract = context.Contracts.Where(c => c.FK_Emp_ID == empID && c.Contract_Status == true).FirstOrDefault();
                emp_Position.FirstOrDefault().contract = emp_contract;
                return emp_Position;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Stages the position; it is written by Save.
        /// </summary>
        public bool AddEmployeePosition(Employee_Position entity)
        {
            try
            {
                context.Employee_Position.Add(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// The view has only ID, code and name, and it is null for an unknown or null ID.
        /// </summary>
        public EmployeeView SelectEmployeeById(long? Id)
        {
            var emps = context.Employees.Select(e => new EmployeeView
            {
                Emp_ID = e.Emp_ID,
                Emp_Name = e.Emp_First_Name + " " + e.Emp_Middle_Name + " " + e.Emp_Last_Name,
                Emp_Code = e.Emp_Code
            });
            return emps.FirstOrDefault(e => e.Emp_ID == Id);
        }

        public bool UpdateEmployeePosition(Employee_Position entity)
        {
            try
            {
                Employee_Position result = context.Employee_Position.Single(ep => ep.Emp_Position_ID == entity.Emp_Position_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Lists the employee's active complaints, newest date first.
        /// </summary>
        public ICollection<Employee_Complaint> SelectAllComplaint(int id)
        {
            return context.Employee_Complaint.Where(c=>c.Emp_Comp_Status == true && c.FK_Emp_ID==id).OrderByDescending(c=>c.Emp_Comp_Date).ToList();
        }
        public Employee_Complaint SelectComplaintById(long id)
        {
            // Single throws for an unknown ID.
            return context.Employee_Complaint.Single(c => c.Emp_Comp_ID == id);
        }
        /// <summary>
        /// Stages the complaint; it is written by Save.
        /// </summary>
        public bool AddComplaint(Employee_Complaint entity)
        {
            try
            {
                context.Employee_Complaint.Add(entity);
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Works like Update, keyed on the complaint ID.
        /// </summary>
        public bool UpdateComplaint(Employee_Complaint entity)
        {
            try
            {
                Employee_Complaint result = context.Employee_Complaint.Single(e => e.Emp_Comp_ID == entity.Emp_Comp_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Soft-deletes the complaint by clearing its status flag.
        /// </summary>
        public bool DeleteComplaint(int id)
        {
            try
            {
                Employee_Complaint cont = context.Employee_Complaint.Single(c => c.Emp_Comp_ID == id);
                cont.Emp_Comp_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Stages the vacation; it is written by Save.
        /// </summary>
        public bool AddEmpVacation(Vacation entity)
        {
            try
            {
                context.Vacations.Add(entity); 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Works like Update, keyed on the vacation ID.
        /// </summary>
        public bool UpdateEmpVacation(Vacation entity)
        {
            try
            {
                    Vacation result = context.Vacations.Single(e => e.Vac_ID == entity.Vac_ID);
                    context.Entry(result).CurrentValues.SetValues(entity);
                
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lists active vacations of the employee held in SessionData, newest created first.
        /// </summary>
        public ICollection<Vacation> SelectAllVacation()
        {
            return context.Vacations.Where(v => v.Vac_Status == true && v.FK_Emp_ID == SessionData.Employee_ID).OrderByDescending(v => v.Vac_CreateDate).ToList();
        }
        /// <summary>
        /// Applies the same window rule as SearchVacationByEmpId, but only for the session
        /// employee.
        /// </summary>
        public ICollection<Vacation> SearchVacation(DateTime? Start, DateTime? End)
        {
            var vacations = context.Vacations.Where(v => v.Vac_Status == true
                        && v.FK_Emp_ID == SessionData.Employee_ID
                        && (v.Vac_Date_Start >= Start || Start == null)
                        && (v.Vac_Date_End <= End || End == null)
                         )
                     .OrderByDescending(v => v.Vac_Date_Start);
            return vacations.ToList();
        }
        /// <summary>
        /// Each null argument drops its filter. The creation date must match exactly, time
        /// included, so a date with a different time of day finds nothing.
        /// </summary>
        public ICollection<Vacation> SearchVacationByEmpOrVacationData(long? EmpID, int? VacTypeID, DateTime? Createdate, DateTime? Start, DateTime? End)
        {
            var vacations = context.Vacations.Where(v => v.Vac_Status == true
                        && (v.FK_Vac_Type_ID == VacTypeID || VacTypeID == null)
                        && (v.FK_Emp_ID == EmpID || EmpID == null)
                        && (v.Vac_CreateDate == Createdate || Createdate == null)
                        &&
                        ((v.Vac_Date_Start >= Start || Start == null)
                        && (v.Vac_Date_End <= End || End == null))
                         )
                     .OrderByDescending(v => v.Vac_CreateDate);
            return vacations.ToList();
        }
    



        /// <summary>
        /// Single throws for an unknown ID, and it also returns soft-deleted vacations.
        /// </summary>
        public Vacation SelectVacationByID(long id)
        {
            return context.Vacations.Single(v => v.Vac_ID == id);
        }
        /// <summary>
        /// Soft-deletes the vacation by clearing its status flag; it is written by Save.
        /// </summary>
        public bool DeleteVacation(int id)
        {
            try
            {
                Vacation v_de = context.Vacations.Single(v => v.Vac_ID == id);
                v_de.Vac_Status = false;
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Disposes the context currently held in the field. The instance should not be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            context.Dispose();
        }
        /// <summary>
        /// Stages the file row; it is written by Save.
        /// </summary>
        public bool AddFile(File entity)
        {
            try
            {
                context.Files.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Stages the attachment, just as Add_Attat does.
        /// </summary>
        public bool Add_AttFile(Emp_Request_Attachment entity)
        {
            try
            {
                context.Emp_Request_Attachment.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses a fresh context. A null EmpID returns the active files of every employee.
        /// </summary>
        public ICollection<File> SearchFiles(long? EmpID)
        {
            context = new HRMSNewEntities();
            var files = context.Files.Where(f => f.File_Status == true && (f.FK_Emp_ID == EmpID || EmpID == null));
            return files.ToList();
        }
        /// <summary>
        /// Uses a fresh context. A null filetypeID drops the type filter, while the employee filter
        /// always applies.
        /// </summary>
        public ICollection<File> SearchFilesByEmpIDAndFtype(long? EmpID,long? filetypeID)
        {
            context = new HRMSNewEntities();
            var files = context.Files.Where(f => f.File_Status == true 
            && f.FK_Emp_ID == (EmpID) && (f.FK_File_Type_ID == filetypeID||filetypeID==null));
            return files.ToList();
        }
        /// <summary>
        /// Uses a fresh context and returns null for an unknown type.
        /// </summary>
        public File_Type GetFile_TypeByID(long? filetypeID)
        {
            context = new HRMSNewEntities();
            var t = context.File_Type.Where(f => f.File_Type_ID == filetypeID).FirstOrDefault();
            return t;
        }
        public File SelectFileByID(long fileID)
        {
            return context.Files.FirstOrDefault(e => e.File_ID == fileID);
        }
        /// <summary>
        /// Works like Update, keyed on the file ID.
        /// </summary>
        public bool UpdateFile(File entity)
        {
            try
            {
                File result = context.Files.Single(e => e.File_ID == entity.File_ID);
                context.Entry(result).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns 0 when no employee has the ID. Otherwise it returns the stored balance as it is.
        /// </summary>
        public int? EmployeeVacationBalance(long? EmployeeID)
        {
            int? emp = 0;
            Employee e = context.Employees.Where(x => x.Emp_ID == EmployeeID).FirstOrDefault();
            if (e != null)
            {
                emp = e.Emp_Vac_Balance;

            }
            return emp;
        }
    }
}
