/*
 * Wraps one SecurityEntities context to read and change branches, their linked applications, and
 * the country, state and city lookups used alongside them. Add, AddBranchApplication, Update and
 * UpdateApplicationStatus only change entities tracked by that shared context. Nothing reaches the
 * database until Save calls SaveChanges, so callers must call Save after them and Dispose when
 * done. Query methods run at once and return materialized lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Validation;
using SecurityDataLayer;
using System.Data.Entity;


namespace SecurityBusinessControllers
{
    public class BranchController : BusinessController.Controller<Branch> , BusinessController.IController<Branch>, IDisposable
    {
        /// <summary>
        /// Shared by every method for the controller's lifetime, so pending changes from several
        /// calls are written together by one Save.
        /// </summary>
        SecurityEntities Context = new SecurityEntities();
        
        #region IController<Branch> Members

        /// <summary>
        /// Returns true once the branch is tracked as added; any exception from the context becomes
        /// false instead of propagating.
        /// </summary>
        public bool Add(Branch entity)
        {
            try
            {
                this.Context.Branches.Add(entity);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool AddBranchApplication(Branch_Application entity)
        {
            try
            {
                this.Context.Branch_Application.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Copies the incoming values onto the tracked branch with the same Branch_ID, so only
        /// properties that differ are marked modified. If no branch has that ID, Entry receives
        /// null and throws, and the method returns false.
        /// </summary>
        public bool Update(Branch entity)
        {
            try
            {
                Branch Currentbranch = this.Context.Branches.FirstOrDefault(b => b.Branch_ID == entity.Branch_ID);
                this.Context.Entry(Currentbranch).CurrentValues.SetValues(entity);
                Currentbranch = entity;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }

        public System.Collections.Generic.ICollection<Branch> Search(string branchCode, string branchName,
            long? countryID, long? cityID, long? orgid)
        {
            // Each optional filter is skipped when null or empty, and only branches with
            // Branch_Status true are returned. For example, Search(null, "Main", null, 5, null)
            // matches active branches named exactly Main in city 5 of any organization.
            IQueryable<Branch> searchbranch = this.Context.Branches.Where(b =>
                b.Branch_Status == true &&
                (orgid == null || b.FK_Org_ID == orgid) &&
                (string.IsNullOrEmpty(branchCode) || b.Branch_Code == branchCode) &&
                (string.IsNullOrEmpty(branchName) || b.Branch_Name == branchName) &&
                (countryID == null || b.FK_Country_ID == countryID) &&
                (cityID == null || b.FK_City_ID == cityID));

            return searchbranch.ToList();
        }


        public System.Collections.Generic.ICollection<Branch> SelectAll()
        {
            return this.Context.Branches.ToList();
        }
        public System.Collections.Generic.ICollection<Branch> SelectAllBranchByOrgID(long ID)
        {
            
            return this.Context.Branches.Where(b=>b.FK_Org_ID==ID).ToList();
        }
        public System.Collections.Generic.ICollection<Branch> SelectAllBranchByOrgIDToClinic(long ID)
        {

            // Keeps the organization's branches whose sector ID is 1 or that have no sector at
            // all.
            return this.Context.Branches.Where(b =>
                b.FK_Org_ID == ID &&(b.FK_Sector_ID == 1 || b.FK_Sector_ID == null)).ToList();
        }

        public System.Collections.Generic.ICollection<Branch> SelectAllBranch()
        {
            return this.Context.Branches.ToList();
        }


        public System.Collections.Generic.ICollection<Application> SelectAllApplications()
        {
            return this.Context.Applications.Where(b=>b.App_Status==true).ToList();
        }
        public System.Collections.Generic.ICollection<Branch_Application> SelectAllBranchApplicationsByID(long ID)
        {
           
            return this.Context.Branch_Application.Where(b => b.FK_Branch_ID == ID).ToList();
        }
        public Branch SelectByID(long id)
        {
            Branch branch = this.Context.Branches.FirstOrDefault(B => B.Branch_ID == id);
            return branch;
        }
        /// <summary>
        /// FirstOrDefault returns null when no branch has the code; if several share it, the first
        /// row found is returned.
        /// </summary>
        public Branch SelectByBranchCode(string Code)
        {
            Branch currentBranch = Context.Branches.FirstOrDefault(B => B.Branch_Code == Code);
            return currentBranch;
        }
        public void Save()
        {
            this.Context.SaveChanges();
        }
       
        public void Dispose()
        {
            this.Context.Dispose();
        }
        
        public System.Collections.Generic.ICollection<Country> SelectAllCountries()
        {
            return Context.Countries.ToList();
        }
        public System.Collections.Generic.ICollection<City> SelectCitiesByCountryID(int id)
        {
            List<City> cities = this.Context.Cities.Where(c => c.FK_Country_ID == id).ToList();
            return cities;
        }
        public System.Collections.Generic.ICollection<City> SelectCitiesByStateID(int id)
        {
            List<City> cities = this.Context.Cities.Where(c => c.FK_State_ID == id).ToList();
            return cities;
        }
        public City SelectCitiesByCityID(long id)
        {
            City city = this.Context.Cities.FirstOrDefault(c => c.City_ID == id);
            return city;
        }
        public System.Collections.Generic.ICollection<State> SelectStatesByCountryID(int id)
        {
            List<State> states = this.Context.States.Where(c => c.FK_Country_ID == id).ToList();
            return states;
        }
       public bool CheckIfBranchHasApplication(long braId , long appid)
        {
           // True only for an active link; CheckIfApplicationIsExist below matches the link
           // whatever its status.
           return  this.Context.Branch_Application.Any(c => c.FK_App_ID == appid && c.FK_Branch_ID == braId && c.Brnch_App_Status == true);
        }
        public bool CheckIfApplicationIsExist(long braId, long appid)
        {
            return this.Context.Branch_Application.Any(c => c.FK_App_ID == appid && c.FK_Branch_ID == braId); 
        }
        /// <summary>
        /// Single throws when the branch has no link to the application or more than one, so
        /// CheckIfApplicationIsExist can be checked first; the new status is written on the next
        /// Save.
        /// </summary>
        public void UpdateApplicationStatus(long braId, long appid , bool status)
        {
            Branch_Application x=this.Context.Branch_Application.Single(c => c.FK_App_ID == appid && c.FK_Branch_ID == braId);            
                x.Brnch_App_Status = status;            
            
        }
        #endregion
    }
}
