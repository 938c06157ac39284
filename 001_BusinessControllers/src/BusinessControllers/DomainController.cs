/*
 * Read access to reference lists such as nationalities, vacation types, job titles and contact
 * types, plus add, update and lookup for cities, all over one context the controller owns. The
 * lists load whole tables with no filtering. City changes are only staged until Save commits them,
 * and Dispose releases the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessController;
using DataLayer;

namespace BusinessControllers
{
    public class DomainController:Controller<City>,IController<City>,IDisposable
    {
        /// <summary>
        /// Shared by all methods, so a City fetched by Update stays tracked until Save.
        /// </summary>
        private HRMSNewEntities context = new HRMSNewEntities();

        public ICollection<Nationality> SelectAllNationality()
        {
            return context.Nationalities.ToList();
        }
        public ICollection<City> SelectAllCity()
        {
            return context.Cities.ToList();
        }

        public ICollection<Vacation_Type> SelectAllVacationType()
        {
            return context.Vacation_Type.ToList();
        }
        public  Boolean? CheckVactionType_IsDeductible(int vac_Id)
        {
           
            // Takes the first vacation type with this id and returns its Is_Deductible value,
            // which is nullable.
            var vacType=(context.Vacation_Type.FirstOrDefault(a=>a.Vac_Type_ID==vac_Id).Is_Deductible);
            return vacType;
        }

        public ICollection<Marital_Status> SelectAllMarital_Status()
        {
            return context.Marital_Status.ToList();
        }
        public ICollection<Academic_Grade> SelectAllAcademic_Grade()
        {
            return context.Academic_Grade.ToList();
        }
        public ICollection<Certification> SelectAllCertification()
        {
            return context.Certifications.ToList();
        }
        public ICollection<Salutation> SelectAllSalutations()
        {
            return context.Salutations.ToList();
        }
        public ICollection<Warning_Type> SelectAllWarning_Type()
        {
            return context.Warning_Type.ToList();
        }
        public Certification SelectCertificationByID(int id)
        {
            // Null when no certification has this id; more than one match makes SingleOrDefault
            // throw.
            return context.Certifications.SingleOrDefault(c => c.Certification_ID == id);
        }
        public ICollection<Contact_Type> SelectAllContact_Type()
        {
            return context.Contact_Type.ToList();
        }
        public Contact_Type SelectAllContact_TypeByID(int id)
        {
            // Despite the plural name this returns one contact type, or null when the id is
            // absent.
            return context.Contact_Type.FirstOrDefault(c => c.Contact_Type_ID == id);
        }
        public ICollection<JobTitle> SelectAllJobTitles()
        {
            return context.JobTitles.ToList();
        }
        public ICollection<File_Type> SelectAllFile_Type()
        {
            return context.File_Type.ToList();
        }
        public JobTitle SelectJobTitleByID(int id)
        {
            return context.JobTitles.SingleOrDefault(j => j.JobTitle_ID == id);
        }
        public bool Add(City entity)
        {
            try
            {
                // Staged only; true means the city was queued, not saved.
                context.Cities.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool Update(City entity)
        {
            try
            {
                // A missing id leaves update null; the Entry call then throws and the catch
                // returns false.
                var update = context.Cities.FirstOrDefault(c => c.City_ID == entity.City_ID);
                // Overwrites the tracked city's values with the incoming ones for Save to write.
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public ICollection<City> SelectAll()
        {
            return context.Cities.ToList();
        }
        public City SelectByID(long id)
        {
            // Throws when no city or several have this id; the exception is not caught here.
            return context.Cities.Single(c => c.City_ID == id);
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
