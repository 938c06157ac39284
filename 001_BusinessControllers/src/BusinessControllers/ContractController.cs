/*
 * Reads and changes employee contracts and the records tied to them (reigns, merits, positions,
 * non-monthly allowances, vacations and branch settings) through one Entity Framework context held
 * in a field. Read methods query that context and mostly filter by the organization or branch held
 * in SessionData. Add and Update methods only stage changes on the context, and nothing reaches
 * the database until Save runs; ActiveContract is the one method that calls Save itself. Many read
 * methods first replace the field with a new context, so pending changes must be saved before
 * calling them or they are lost with the old context. Dispose releases whichever context is
 * current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer;
using BusinessController;
using HRMS.Common.CommonClasses;
using System.Data;
using System.Data.SqlClient;

namespace BusinessControllers
{
    public class ContractController : Controller<Contract>, IController<Contract>, IDisposable
    {
        #region Declaration Region
        /// <summary>
        /// Shared by every method and replaced by many read methods; Save and Dispose act on
        /// whichever instance is current at the time.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();
        #endregion
        #region Constructor
        public ContractController()
        {
            
        }
        #endregion
        #region Auto Generated Region
        /// <summary>
        /// Returns the largest existing Contract_ID, or 0 when the table is empty. For example,
        /// with IDs 4, 9 and 15 it returns 15. The Count check is needed because Max over an empty
        /// non-nullable sequence throws.
        /// </summary>
        public long GetContractID()
        {
            if (context.Contracts.Count() > 0)
            {
                return context.Contracts.Max(c => c.Contract_ID);
            }
            else
            {
                return 0;
            }
        }

        public Employee_Evacuation GetVacOf_Evacation(long Vac_ID, long? Emp_ID)
        {
            // Emp_ID is nullable, so passing null matches only rows whose FK_Emp_ID is also null.
            return context.Employee_Evacuation.Where(e => e.Fk_Vac_ID == Vac_ID && e.FK_Emp_ID == Emp_ID).FirstOrDefault();
        }

        /// <summary>
        /// Gathers the IDs of the contract's vacations, then returns the Vacation of each
        /// evacuation row that points at one of them. A vacation with several evacuation rows
        /// appears once per row.
        /// </summary>
        public List<Vacation> GetVacsInThisPeriod(long? Contract_ID)
        {
            List<Vacation> vacs = context.Vacations.Where(v => v.Fk_Contract_ID == Contract_ID).ToList();
            // The IDs are cast to long? so that Contains matches the nullable Fk_Vac_ID column and
            // can be turned into an SQL IN list.
            List<long?> vacIds = vacs.Select(v => (long?)v.Vac_ID).ToList();

            // Returns null only when the Employee_Evacuation table has no rows at all. If rows
            // exist but none match, the result is an empty list instead.
            if (context.Employee_Evacuation.FirstOrDefault() != null)
            {
                return context.Employee_Evacuation.Where(a => vacIds.Contains(a.Fk_Vac_ID)).Select(a => a.Vacation).ToList();
            }
            return null;
        }

        /// <summary>
        /// Returns whether any contract already uses this exact name, across all organizations.
        /// </summary>
        public bool GetContractName(string contName)
        {
            return context.Contracts.Any(c => c.Contract_Name == contName);

        }
        public Reign SelectReignByID(long id)
        {
            return context.Reigns.SingleOrDefault(r => r.Reign_ID == id);
        }

        public Merit SelectMeritByID(long id)
        {
            return context.Merits.SingleOrDefault(r => r.Merit_ID == id);
        }

        public ICollection<Merit> SelectMerits(long orgID)
        {
            return context.Merits.Where(e => e.FK_Org_ID == orgID && e.Merit_Status == true).ToList();
        }

        public ICollection<Reign> SelectReigns(long orgID)
        {
            return context.Reigns.Where(e => e.Reign_Status == true && e.FK_Org_ID == orgID).ToList();
        }

        public ICollection<Contract_Type> SelectContractType()
        {
            // The cast throws if no organization is set in the session, before any query runs.
            long orgId = (long)SessionData.Organization_ID;
            return context.Contract_Type.Where(a => a.Contract_Type_Status == true && a.FK_Org_ID == orgId).ToList();
        }

        public List<Employee_Position> SelectEmployeePositions(long empID)
        {
            return context.Employee_Position.Where(ep => ep.FK_Emp_ID == empID && ep.Emp_Position_Status == true).ToList();
        }

        public Contract GetActiveContract(long EmpID)
        {
            return context.Contracts.FirstOrDefault(c => c.Contract_Is_Active == true && c.FK_Emp_ID == EmpID && c.Contract_Status == true);
        }

        public Contract_NonMonthlyAllowances GetContractNonAlloncesByContractIDAndNonAllowncesType(int allownces_Type, long Contract_Id)
        {
            return context.Contract_NonMonthlyAllowances.FirstOrDefault(x => x.FK_Allowance_TypeID == allownces_Type && x.FK_Contract_ID == Contract_Id);
        }
        public ICollection<Allowance_Type> SelectAllowncesType()
        {
            return context.Allowance_Type.Where(x => x.Allowance_Status == true).ToList();
        }
        public List<Contract_NonMonthlyAllowances> SelectAllowncesTypeByEmp(long contract_Id)
        {
            return context.Contract_NonMonthlyAllowances.Where(c => c.FK_Contract_ID == contract_Id).ToList();
        }

        public Contract_NonMonthlyAllowances SelectNon_Monthly_Allownce_ByID(long NonAllownces_id)
        {
            return context.Contract_NonMonthlyAllowances.SingleOrDefault(e => e.ID == NonAllownces_id);
        }

        public Employee_Position SelectEmployeePositionByEmpID(long empID)
        {
            return context.Employee_Position.FirstOrDefault(ep => ep.FK_Emp_ID == empID && ep.Emp_Position_Status == true);
        }

        public ICollection<WorkHours_Type> SelectWorkHourType()
        {
            return context.WorkHours_Type.ToList();
        }
        public ICollection<Addition_Type> SelectFixedAddType()
        {
            // Compares with the nullable session value directly, so a missing organization yields
            // no rows instead of throwing.
            return context.Addition_Type.Where(a => a.Add_Type_Is_Fixed == true && a.Add_Type_Status == true && a.FK_Org_ID == SessionData.Organization_ID).ToList();
        }
        public ICollection<Addition_Type> SelectAllAdditionType()
        {
            long Orgid = (long)SessionData.Organization_ID;
            return context.Addition_Type.Where(a => a.Add_Type_Status == true && a.FK_Org_ID == Orgid).ToList();
        }

        public ICollection<Deduction_Type> SelectAllDeduction_Type()
        {
            long Orgid = (long)SessionData.Organization_ID;
            return context.Deduction_Type.Where(a => a.Ded_Type_Status == true && a.FK_Org_ID == Orgid).ToList();
        }

        public Addition_Type SelectAdditionTypebyId(long id)
        {
            return context.Addition_Type.FirstOrDefault(x => x.Add_Type_ID == id);
        }

        public ICollection<Payroll_Turnover_Type> SelectTurnoverType()
        {
            return context.Payroll_Turnover_Type.ToList();
        }

        /// <summary>
        /// Only stages the entity on the context, and Save must follow to persist it.
        /// </summary>
        public bool AddReign(Contract_Reign entity)
        {
            try
            {
                context.Contract_Reign.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool AddContract_Position(Contract_Position entity)
        {
            try
            {
                context.Contract_Position.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Looks up the tracked row within the session's organization and copies the incoming
        /// values onto it. If no row matches, item is null, the Entry call throws and the method
        /// returns false. The change is persisted only by a later Save.
        /// </summary>
        public bool UpdateContract_Position(Contract_Position entity)
        {
            try
            {
                Contract_Position item = context.Contract_Position.FirstOrDefault(o => o.Contract_Position_ID == entity.Contract_Position_ID && o.Contract.Employee.FK_Org_ID == SessionData.Organization_ID);
                context.Entry(item).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Same copy-onto-tracked-row pattern, but the lookup has no organization filter.
        /// </summary>
        public bool UpdateEmployeePosition(Employee_Position entity)
        {
            try
            {
                Employee_Position item = context.Employee_Position.FirstOrDefault(o => o.Emp_Position_ID == entity.Emp_Position_ID);
                context.Entry(item).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Marks exactly one of the employee's contracts as active and clears the flag on all the
        /// others, then saves. For example, with contracts 5 and 7 and Contract_ID 7, contract 7
        /// becomes active and 5 inactive. If the employee is not found, nothing is saved and the
        /// method still returns true. If Contract_ID is not one of the employee's contracts, all of
        /// them end up inactive.
        /// </summary>
        public bool ActiveContract(long FK_Emp_ID, long Contract_ID)
        {

            try
            {
                Employee emp = context.Employees.FirstOrDefault(c => c.Emp_ID == FK_Emp_ID);
                if (emp != null)
                {
                    // ToList copies the collection so the flags can be set while iterating. This
                    // also loads the employee's contracts through the navigation property.
                    emp.Contracts.ToList().ForEach(c =>
                        {
                            if (c.Contract_ID == Contract_ID)
                            {
                                c.Contract_Is_Active = true;
                            }
                            else
                            {
                                c.Contract_Is_Active = false;
                            }
                        });
                    // A failed write throws from Save, and this method then returns false.
                    Save();                   

                }
                return true;
            }
            catch (Exception)
            {
                return false;

            }

        }
        public bool UpdateReign(Contract_Reign entity)
        {
            try
            {
                // The lookup is limited to reigns whose contract belongs to an employee of the
                // session's organization. A reign outside it yields null and the method returns
                // false.
                Contract_Reign item = context.Contract_Reign.FirstOrDefault(o => o.Contract_Reign_ID == entity.Contract_Reign_ID && o.Contract.Employee.FK_Org_ID == SessionData.Organization_ID);
                context.Entry(item).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;

            }

        }
        public bool AddMerit(Contract_Merit entity)
        {
            try
            {
                context.Contract_Merit.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// No organization filter is applied here, and the change waits for Save.
        /// </summary>
        public bool UpdateMerit(Contract_Merit entity)
        {
            try
            {
                Contract_Merit item = context.Contract_Merit.FirstOrDefault(o => o.Contract_Merit_ID == entity.Contract_Merit_ID);
                context.Entry(item).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;

            }

        }

        /// <summary>
        /// With both dates given, returns only contracts that lie wholly inside the range: starting
        /// on or after DateFrom and ending on or before ToDate. If either date is missing, the date
        /// filter is dropped entirely. Only active employees are included.
        /// </summary>
        public ICollection<Contract> SelectAllContractsToGetAdditionInSalary(long Emp_Id, DateTime? DateFrom, DateTime? ToDate)
        {
            if (DateFrom != null && ToDate != null)
            {
                return context.Contracts.Where(c => c.FK_Emp_ID == Emp_Id && c.Employee.Emp_Status == true && c.Contract_StartDate >= DateFrom && c.Contract_EndDate <= ToDate).ToList();
            }
            else
            {
                return context.Contracts.Where(c => c.FK_Emp_ID == Emp_Id && c.Employee.Emp_Status == true).ToList();
            }
        }

        public Contract SelectContractByStartAnd_EndDate(long? Emp_Id, DateTime? DateFrom, DateTime? ToDate)
        {
            // Both dates are required; if either is missing, the method returns null without
            // querying.
            if (DateFrom != null && ToDate != null)
            {
                return context.Contracts.Where(c => c.FK_Emp_ID == Emp_Id && c.Employee.Emp_Status == true && c.Contract_StartDate >= DateFrom && c.Contract_EndDate <= ToDate).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }
        #region IController<Contract> Members


        /// <summary>
        /// Staging with Add does not hit the database, so the return value only shows that the
        /// entity was attached. Insert failures surface later in Save, which throws them.
        /// </summary>
        public bool Add(Contract entity)
        {
            try
            {
                context.Contracts.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the incoming values onto the tracked contract with the same ID, with no
        /// organization filter. If the ID is not found, the method returns false.
        /// </summary>
        public bool Update(Contract entity)
        {
            try
            {
                Contract item = context.Contracts.FirstOrDefault(o => o.Contract_ID == entity.Contract_ID);
                context.Entry(item).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Overload for allowances that stages the row exactly as Add(Contract) does.
        /// </summary>
        public bool Add(Contract_NonMonthlyAllowances entity)
        {
            try
            {
                context.Contract_NonMonthlyAllowances.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool Update(Contract_NonMonthlyAllowances entity)
        {
            try
            {
                Contract_NonMonthlyAllowances item = context.Contract_NonMonthlyAllowances.FirstOrDefault(o => o.ID == entity.ID);
                context.Entry(item).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;

            }

        }

        /// <summary>
        /// Reads this branch's value for the named setting, provided the setting is enabled. It
        /// returns an empty string when there is no such row. SingleOrDefault throws if more than
        /// one row matches, and that exception reaches the caller.
        /// </summary>
        public string GetSocialInsurenceValue()
        {
            var SocialInsurenceDependonNationality = context.Branch_Setting.SingleOrDefault(s => s.Setting.Sett_Name == "SocialInsurenceDependonNationality" && s.Setting.Sett_Status == true && s.FK_Branch_ID == SessionData.Branch_ID);

            if (SocialInsurenceDependonNationality == null)
            {
                return "";
            }
            else
            {
             var    isDependonNationality = SocialInsurenceDependonNationality.Branch_Sett_Value;

            return isDependonNationality;
            }
            
        }

        public int? GetEmpNationalityByEmpId(long EmpId)
        {
            // Expects an active employee with this ID. If there is none, reading the property of
            // the null result throws.
            return context.Employees.FirstOrDefault(e => e.Emp_ID == EmpId && e.Emp_Status == true).FK_Emp_Nationality_ID;
        }

        public ICollection<Contract_Reign> SelectAllContractReignByEmpID(long EmpID)
        {
            // Replacing the context drops any changes staged on the previous one, so the rows come
            // back fresh from the database.
            context = new HRMSNewEntities();
            return context.Contract_Reign.Where(c => c.Contract.FK_Emp_ID == EmpID && c.Contract_Reign_Status == true).ToList();
        }

        public ICollection<Contract_Reign> SelectAllContractReignFalseStatusByEmpID(long EmpID)
        {
            // Only active reigns not yet delivered, read through the current context without
            // refreshing it.
            return context.Contract_Reign.Where(c => c.Contract.FK_Emp_ID == EmpID && c.Contract_Reign_Status == true && c.Contract_Reign_Deliverd == false).ToList();
        }

        public Contract_Reign SelectContractReignByID(long Id)
        {
            context = new HRMSNewEntities();
            return context.Contract_Reign.FirstOrDefault(c => c.Contract_Reign_ID == Id);
        }

        /// <summary>
        /// Combines three filters: the employee, active contract status, and the employee belonging
        /// to the session's organization.
        /// </summary>
        public ICollection<Contract> SelectAll(long EmpID)
        {
            long OrgId = (long)SessionData.Organization_ID;
            context = new HRMSNewEntities();
            return context.Contracts.Where(c => c.FK_Emp_ID == EmpID && c.Contract_Status == true && c.Employee.FK_Org_ID == OrgId).ToList();
        }

        /// <summary>
        /// Unlike the other setting readers, this uses FirstOrDefault, so duplicate rows do not
        /// throw. When the setting is missing it returns "0".
        /// </summary>
        public string GetValueOfAutomaticComputationForAbsentAndLatnessDeductionInPayroll()
        {
            var ComputationForAbsentAndLatnessDeductionInPayroll = context.Branch_Setting.FirstOrDefault(s => s.Setting.Sett_Name == "ComputationForAbsentAndLatnessDeductionInPayroll" && s.Setting.Sett_Status == true && s.FK_Branch_ID == SessionData.Branch_ID);

            if (ComputationForAbsentAndLatnessDeductionInPayroll == null)
            {
                return "0";
            }
            else
            {
                var isDependonNationality = ComputationForAbsentAndLatnessDeductionInPayroll.Branch_Sett_Value;

                return isDependonNationality;
            }

        }

        /// <summary>
        /// Passing -1 for either ID means no filter on that field. A nullable long holding -1
        /// prints as "-1", while null prints as an empty string. For example, EmpID -1 with
        /// BranchId 3 returns the active contracts of every employee in branch 3.
        /// </summary>
        public ICollection<Contract> SelectAllForSocialInsurencePrecenRpt(long? EmpID, long? BranchId)
        {
            long OrgId = (long)SessionData.Organization_ID;
            if (EmpID.ToString() == "-1")
            {
                EmpID = null;
            }
            if (BranchId.ToString() == "-1")
            {
                BranchId = null;
            }
            context = new HRMSNewEntities();
            // A null parameter makes its OR branch true, which disables that filter in the query.
            return context.Contracts.Where(c => c.Contract_Status == true && c.Contract_Is_Active == true && c.Employee.FK_Org_ID == OrgId && (c.Employee.FK_Branch_ID == BranchId || BranchId == null) && (c.FK_Emp_ID == EmpID || EmpID == null)).ToList();
        }

        public Contract SelectContractByEmpID(long empId)
        {
            context = new HRMSNewEntities();
            return context.Contracts.FirstOrDefault(c => c.FK_Emp_ID == empId && c.Contract_Status == true && c.Contract_Is_Active == true && c.Employee.FK_Org_ID == SessionData.Organization_ID.Value);
        }

        public List<Contract> SelectAllContractByEmpID(long empId)
        {
            context = new HRMSNewEntities();
            return context.Contracts.Where(c => c.FK_Emp_ID == empId && c.Contract_Status == true  && c.Employee.FK_Org_ID == SessionData.Organization_ID.Value).ToList();
        }

        public IEnumerable<Contract> SelectAllPrevContractByEmpID(long empId, long contract_id)
        {
            context = new HRMSNewEntities();
            // Runs the stored procedure with withContract set to 0 and maps its result columns
            // onto Contract objects by name. Rows read this way are not tracked by the context.
            List<Contract> list = context.Database.SqlQuery<Contract>("exec EMP.GetVacationBalanceByEmployee @Emp_ID,@Contract_ID,@withContract ", new SqlParameter("@Emp_ID", empId),
                                                              new SqlParameter("@Contract_ID", contract_id),
                                                                new SqlParameter("@withContract", (object)0)).ToList();
            return list;
        }

        public Vacation_Type GetVactypebyname()
        {
            context = new HRMSNewEntities();
            // Finds the vacation type by an exact fixed name, and returns null if no type has that
            // name.
            return context.Vacation_Type.Where(v => v.Vac_Type_Name == "اجازة مدفوعة الأجر").FirstOrDefault();
        }

        public Vacation GetVacbyID(long Vac_ID)
        {
            return context.Vacations.Where(v => v.Vac_ID == Vac_ID).FirstOrDefault();
        }

        public int? SelectAllPrevContractByEmpIDForAddition(long empId, long? contract_id, bool withContract)
        {
            context = new HRMSNewEntities();
            // Runs the same procedure but reads only the first column of the first row as a
            // nullable int. A null contract_id is sent as DBNull so the parameter is still
            // supplied.
            int? sum = context.Database.SqlQuery<int?>("[EMP].[GetVacationBalanceByEmployee] @Emp_ID,@Contract_ID,@withContract ", new SqlParameter("@Emp_ID", empId),
                                                              new SqlParameter("@contract_id", (object)contract_id ?? DBNull.Value),
                                                                new SqlParameter("@withContract", withContract)).FirstOrDefault();
           
    return sum;
        }

        public Contract SelectNextContractByEmpID(long empId, long contract_id)
        {
            context = new HRMSNewEntities();
            // Returns the employee's contract with the smallest ID above the given one. For
            // example, with IDs 3, 8 and 12 and contract_id 8, it returns 12.
            return context.Contracts.Where(x => x.Contract_ID > contract_id && x.FK_Emp_ID == empId && x.Employee.FK_Org_ID == SessionData.Organization_ID.Value).OrderBy(x => x.Contract_ID).FirstOrDefault();
        }

        public Contract SelectContractByEmpIDNew(long empId)
        {
            context = new HRMSNewEntities();
            // Same as SelectContractByEmpID, but without requiring the contract to be the active
            // one.
            return context.Contracts.FirstOrDefault(c => c.FK_Emp_ID == empId && c.Contract_Status == true && c.Employee.FK_Org_ID == SessionData.Organization_ID.Value);
        }

        public Contract SelectActiveContractByEmpID(long empId)
        {
            context = new HRMSNewEntities();
            // The new Contract is overwritten at once by the query result, so the method returns
            // null when nothing matches.
            Contract contractDataRow = new Contract();
            contractDataRow = context.Contracts.FirstOrDefault(c => c.FK_Emp_ID == empId && c.Contract_Status == true && c.Contract_Is_Active == true && c.Employee.FK_Org_ID == SessionData.Organization_ID.Value);
            return contractDataRow;
        }

        public ICollection<UVW_EmployeeContract> SelectExpiredContracts()
        {
            context = new HRMSNewEntities();
            // Contracts whose end date is on or before the current time, limited to active
            // employees in the session's organization and branch.
            return context.UVW_EmployeeContract.Where(c => c.Contract_EndDate <= DateTime.Now && c.Contract_Status == true && c.Emp_Status == true && c.FK_Org_ID == SessionData.Organization_ID && c.FK_Branch_ID == SessionData.Branch_ID).ToList();
        }

        public Contract SelectContractByID(long Contract_ID, long Emp_ID)
        {
            context = new HRMSNewEntities();
            return context.Contracts.Where(c => c.Contract_ID == Contract_ID && c.FK_Emp_ID == Emp_ID).FirstOrDefault();
        }

        public ICollection<UVW_EmployeeContract> GetExpiredContractsDependOnDate(DateTime? DateFrom, DateTime? DateTo)
        {
            context = new HRMSNewEntities();
            // End dates are matched inclusively at both ends of the range.
            return context.UVW_EmployeeContract.Where(c => c.Contract_Status == true && c.Emp_Status == true && c.FK_Org_ID == SessionData.Organization_ID && c.FK_Branch_ID == SessionData.Branch_ID && (c.Contract_EndDate >= DateFrom && c.Contract_EndDate <= DateTo) && c.FK_Branch_ID == SessionData.Branch_ID).ToList();
        }


        public Contract SelectByID(long id)
        {
            // Loads the merits, reigns and positions together with the contract. It returns null
            // for a contract in another organization, and throws if more than one row matches.
            return context.Contracts.Include("Contract_Merit").Include("Contract_Reign").Include("Contract_Position").SingleOrDefault(c => c.Contract_ID == id && c.Employee.FK_Org_ID == SessionData.Organization_ID);
        }
        public Contract CheckIfFirstContract(long Emp_id)
        {
            context = new HRMSNewEntities();
            // Returns the employee's active-status contract with the earliest start date.
            return context.Contracts.OrderBy(x => x.Contract_StartDate).Where(x => x.FK_Emp_ID == Emp_id && x.Contract_Status == true).FirstOrDefault();
        }

        public Contract SelectByEmpId(long EmppId)
        {
            // Expects at most one active contract for the employee. SingleOrDefault throws if
            // ActiveContract's invariant has been broken and several match.
            return context.Contracts.Include("Contract_Merit").Include("Contract_Reign").Include("Contract_Position").SingleOrDefault(c => c.FK_Emp_ID == EmppId && c.Employee.FK_Org_ID == SessionData.Organization_ID && c.Contract_Status == true && c.Contract_Is_Active == true);
        }

        public ICollection<Contract> SelectAllContractsByEmpId(long EmpId)
        {
            return context.Contracts.Where(c => c.FK_Emp_ID == EmpId && c.Contract_Status == true && c.Contract_Is_Active == true && c.Employee.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        public Contract SelectLastContractsByEmpId(long EmpId)
        {
            // Loads every matching contract into memory and returns the last one in the order the
            // database returned them.
            return context.Contracts.Where(c => c.FK_Emp_ID == EmpId && c.Employee.FK_Org_ID == SessionData.Organization_ID).ToList().LastOrDefault();
        }

        public ICollection<Contract> SelectAll()
        {
            return context.Contracts.Where(c => c.Contract_Status == true && c.Employee.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        public ICollection<Contract_Reign> SelectAllContractReigns_ById(long Contract_Reign_ID)
        {
            // Filters on the primary key, so the result holds at most one reign.
            return context.Contract_Reign.Where(c => c.Contract_Reign_ID == Contract_Reign_ID && c.Contract_Reign_Status == true).ToList();
        }

        public ICollection<Contract_Reign> SelectContractReignByEmpID(long empid)
        {
            return context.Contract_Reign.Where(c => c.Contract.FK_Emp_ID == empid && c.Contract_Reign_Status == true).ToList();
        }
        /// <summary>
        /// An exception from SaveChanges reaches the caller, so a failed write is not taken for
        /// success.
        /// </summary>
        public void Save()
        {
            context.SaveChanges();
        }
        /// <summary>
        /// Disposes only the current context, since earlier instances were replaced without being
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            context.Dispose();
        }
        public long SelectActiveContract(long EmpId)
        {
            // Needs an active contract for the employee; if there is none, reading Contract_ID
            // from the null result throws.
            long ContractId = context.Contracts.Where(x => x.FK_Emp_ID == EmpId && x.Contract_Is_Active == true).FirstOrDefault().Contract_ID;
            return ContractId;
        }

        /// <summary>
        /// Returns true only when this branch's setting value is exactly "1". A "0", any other
        /// value or a missing row gives false.
        /// </summary>
        public bool EnableUpdateEmployeeVacationBalanceInContractScreen()
        {
            var UpdateEmployeeVacationInContractScreen = context.Branch_Setting.SingleOrDefault(s => s.Setting.Sett_Name == "UpdateEmployeeVacationInContractScreen" && s.Setting.Sett_Status == true && s.FK_Branch_ID == SessionData.Branch_ID);
            var Enable = "";
            if (UpdateEmployeeVacationInContractScreen != null)
            {
                Enable = UpdateEmployeeVacationInContractScreen.Branch_Sett_Value;
            }
            if (Enable == "1")
            {
                return true;
            }
            else if (Enable == "0")
            {
                return false;
            }
            return false;
        }
          public Vacation GetLastVacationInContract(long Contract_ID, long? Emp_ID)
          {
              // Loads the matching vacations and returns the last one in the order the database
              // returned them, or null when there are none.
              return context.Vacations.Where(v => v.Fk_Contract_ID == Contract_ID && v.FK_Emp_ID == Emp_ID).ToList().LastOrDefault();
          }

        #endregion IController<Contract> Members

        #endregion Auto Generated Region
    }

  

}
