/*
 * Opens the security database through Entity Framework, exposing a set for each table of users,
 * roles, actions, applications, branches, organizations and their places. The model comes from the
 * connection string's metadata rather than from code.
 */
namespace SecurityDataLayer
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class SecurityEntities : DbContext
    {
        /// <summary>
        /// A connection string named SecurityEntities must be in the config file; without it the
        /// context cannot connect.
        /// </summary>
        public SecurityEntities()
            : base("name=SecurityEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from the classes, which
        /// happens if the connection string carries no model metadata; throwing then stops a model
        /// built by convention from being used.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Virtual, so a subclass can override each set.
        /// </summary>
        public virtual DbSet<Action> Actions { get; set; }
        public virtual DbSet<Action_Category> Action_Category { get; set; }
        public virtual DbSet<Application> Applications { get; set; }
        public virtual DbSet<Application_Type> Application_Type { get; set; }
        public virtual DbSet<Audit_Log> Audit_Log { get; set; }
        public virtual DbSet<Branch> Branches { get; set; }
        public virtual DbSet<Branch_Application> Branch_Application { get; set; }
        public virtual DbSet<BusinessSector> BusinessSectors { get; set; }
        public virtual DbSet<City> Cities { get; set; }
        public virtual DbSet<Cofigration> Cofigrations { get; set; }
        public virtual DbSet<Country> Countries { get; set; }
        public virtual DbSet<Organization> Organizations { get; set; }
        public virtual DbSet<Organization_Cofigration> Organization_Cofigration { get; set; }
        public virtual DbSet<Organization_UserType_Count> Organization_UserType_Count { get; set; }
        public virtual DbSet<Role> Roles { get; set; }
        public virtual DbSet<Role_Action> Role_Action { get; set; }
        public virtual DbSet<Sector> Sectors { get; set; }
        public virtual DbSet<State> States { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<User_Action> User_Action { get; set; }
        public virtual DbSet<User_Application> User_Application { get; set; }
        public virtual DbSet<User_Branch> User_Branch { get; set; }
        public virtual DbSet<User_Role> User_Role { get; set; }
        public virtual DbSet<User_Type> User_Type { get; set; }
        public virtual DbSet<Work_Field> Work_Field { get; set; }
    }
}
