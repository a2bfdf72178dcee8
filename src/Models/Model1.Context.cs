/*
 * Entity Framework context with one DbSet per table, covering soldiers, admins, their child
 * records and the lookup tables of names. ACRs_Services and Courses_Services each create their own
 * instance, query through these sets and call SaveChanges to write pending adds and edits.
 * Separate instances do not share tracked entities.
 */
namespace Army_Management_System.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Database1Entities : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework read the connection string called
        /// Database1Entities from the application configuration, and it fails if that entry is
        /// missing.
        /// </summary>
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        /// <summary>
        /// This is reached only when the model would be built by Code First conventions. Throwing
        /// stops that, so the mapping must come from the database-first model named in the
        /// connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Virtual, so a derived context can replace any of these sets.
        /// </summary>
        public virtual DbSet<Ability_Names> Ability_Names { get; set; }
        public virtual DbSet<ACR_Performance_Names> ACR_Performance_Names { get; set; }
        public virtual DbSet<ACR> ACRs { get; set; }
        public virtual DbSet<Admin> Admins { get; set; }
        public virtual DbSet<Blood_Group_Names> Blood_Group_Names { get; set; }
        public virtual DbSet<Civil_Qualification_Names> Civil_Qualification_Names { get; set; }
        public virtual DbSet<Class_Composition_Names> Class_Composition_Names { get; set; }
        public virtual DbSet<Course> Courses { get; set; }
        public virtual DbSet<Grading_Names> Grading_Names { get; set; }
        public virtual DbSet<Height> Heights { get; set; }
        public virtual DbSet<Hospital_Admission> Hospital_Admission { get; set; }
        public virtual DbSet<Leave_Report> Leave_Report { get; set; }
        public virtual DbSet<Marital_Status> Marital_Status { get; set; }
        public virtual DbSet<Medical_Record_Category_Names> Medical_Record_Category_Names { get; set; }
        public virtual DbSet<Military_Qualification_Names> Military_Qualification_Names { get; set; }
        public virtual DbSet<Month_Total_Service> Month_Total_Service { get; set; }
        public virtual DbSet<Rank_Names> Rank_Names { get; set; }
        public virtual DbSet<Services_Record> Services_Record { get; set; }
        public virtual DbSet<Soldier> Soldiers { get; set; }
        public virtual DbSet<Soldier_Service_Status> Soldier_Service_Status { get; set; }
        public virtual DbSet<Sport> Sports { get; set; }
        public virtual DbSet<Sport_Names> Sport_Names { get; set; }
        public virtual DbSet<Trade_Names> Trade_Names { get; set; }
        public virtual DbSet<Weight> Weights { get; set; }
        public virtual DbSet<Wife> Wives { get; set; }
        public virtual DbSet<Wife_Number> Wife_Number { get; set; }
    }
}
