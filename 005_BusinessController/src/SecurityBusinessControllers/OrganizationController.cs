/*
 * Gives screens access to Organization records and their lookup lists (work fields, countries,
 * states, cities) through one Entity Framework context held by the controller. Add and Update only
 * stage changes on that context, and Save commits them. Search builds an optional-criteria filter,
 * and the code helpers derive identifiers from the current highest Org_ID. SelectGridOrganizations
 * swaps in a fresh context, which changes what later Save calls can commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SecurityDataLayer;

namespace SecurityBusinessControllers
{
    public class OrganizationController : BusinessController.Controller<Organization>, BusinessController.IController<Organization>, IDisposable
    {
        SecurityEntities context = new SecurityEntities();
        public OrganizationController()
        {
        }
        /// <summary>
        /// Each criterion is ignored when it is null or empty, so calling with all nulls returns
        /// every organization, including inactive ones; the matching is exact, not partial.
        /// </summary>
        public ICollection<Organization> Search(string OrgCode, string OrgName, int? workField, int? countryID, int? cityID)
        {
            IQueryable<Organization> filteredQuery = context.Organizations
                       .Where(b => (b.Org_Code == OrgCode || string.IsNullOrEmpty(OrgCode)) &&
                         (b.Org_Name == OrgName || string.IsNullOrEmpty(OrgName))
                         && 
                         (b.FK_Country_ID == countryID || countryID == null) 
                         &&
                         (b.FK_City_ID == cityID || cityID == null)
                         &&
                         (b.FK_Work_Field == workField || workField == null)
                         );
            return filteredQuery.ToList();
        }
        public ICollection<Organization> BindEmptyGrid()
        {
            // The predicate is always false, so the query returns an empty list with the grid's
            // element type.
            IQueryable<Organization> filteredQuery = context.Organizations
                                                  .Where(b => (false));
            return filteredQuery.ToList();

        }
        public string GetOrganizationCode()
        {
            // Builds the code from the highest existing ID, for example a maximum Org_ID of 42
            // gives "org-42". The result is not reserved, so two callers reading it before either
            // saves get the same code.
            long MaxOrg_ID = context.Organizations.Max(o => o.Org_ID);
            return "org-" + MaxOrg_ID.ToString();
        }
        public long GetOrganizationID()
        {
            return context.Organizations.Max(o => o.Org_ID);
        }
        public ICollection<Organization> SelectGridOrganizations()
        {
            // Replaces the context so the grid reads fresh data instead of entities already
            // tracked. Changes staged on the previous context by Add or Update are no longer
            // reachable through Save after this point.
            context = new SecurityEntities();
            return context.Organizations.ToList();
        }
        public ICollection<Organization> SelectOrganizations()
        {
            return context.Organizations.Where(o => o.Org_Status == true).ToList();
        }
        public ICollection<Organization> SelectOrganizationsExceptEdited(long orgID)
        {
            return context.Organizations.Where(o => o.Org_ID != orgID && o.Org_Status == true).ToList();
        }
        public ICollection<Work_Field> SelectWork_Field()
        {
            return context.Work_Field.ToList();

        }
        public ICollection<Country> SelectCountries()
        {
            return context.Countries.ToList();
        }
        public ICollection<City> SelectCities(int StateID)
        {
            return context.Cities.Where(c => c.FK_State_ID == StateID).ToList();
        }
        public ICollection<City> SelectCitiesBycountryID(int countryID)
        {
            return context.Cities.Where(c => c.FK_Country_ID == countryID).ToList();
        }
        public ICollection<State> SelectStates(int countryID)
        {
            return context.States.Where(c => c.FK_Country_ID == countryID).ToList();
        }
        public bool Add(Organization entity)
        {
            try
            {
                // Only stages the insert; nothing reaches the database until Save is called.
                context.Organizations.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool Update(Organization entity)
        {
            try
            {
                // When no row matches, itemToUpdate is null and Entry throws, so the method
                // returns false.
                var itemToUpdate = context.Organizations.FirstOrDefault(o => o.Org_ID == entity.Org_ID);
                context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public ICollection<Organization> SelectAll()
        {
            return context.Organizations.Where(o => o.Org_Status == true).ToList();
        }
        public Organization SelectByID(long id)
        {
            // Returns null rather than throwing when no organization has this ID.
            return context.Organizations.FirstOrDefault(o => o.Org_ID == id);
        }
        public void Save()
        {
            context.SaveChanges();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
