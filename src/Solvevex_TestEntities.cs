/*
 * Maps the entity classes to the tables of an existing database for Entity Framework 6, one DbSet
 * per table, with the connection string taken from configuration. Initialization is switched off
 * once for the type, and the model keeps table names equal to class names and names the two keys
 * that EF's convention cannot find.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace JALDERO.Entity.DB
{
    /// <summary>
    /// 数据库上下文，连接取自配置项 Solvevex_TestEntities
    /// </summary>
    public class Solvevex_TestEntities : DbContext
    {
        static Solvevex_TestEntities()
        {
            // So EF neither creates the database nor checks the model against it; the tables must
            // already exist.
            Database.SetInitializer<Solvevex_TestEntities>(null);
        }

        public Solvevex_TestEntities()
            : base("name=Solvevex_TestEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Otherwise EF would expect pluralized table names rather than the class names.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            modelBuilder.Entity<t_base_codes>().HasKey(t => t.zid);
            modelBuilder.Entity<t_main_docs>().HasKey(t => t.uuid);
        }

        public DbSet<t_base_department> t_base_department { get; set; }
        public DbSet<t_base_employee> t_base_employee { get; set; }
        public DbSet<t_mins_id> t_mins_id { get; set; }
        public DbSet<t_goods_elements> t_goods_elements { get; set; }
        public DbSet<t_mains> t_mains { get; set; }
        public DbSet<t_details> t_details { get; set; }
        public DbSet<t_goods_details> t_goods_details { get; set; }
        public DbSet<t_main_docs> t_main_docs { get; set; }
        public DbSet<t_main_errors> t_main_errors { get; set; }
        public DbSet<t_check_statuses> t_check_statuses { get; set; }
        public DbSet<t_new_costs> t_new_costs { get; set; }
        public DbSet<t_accompany_details> t_accompany_details { get; set; }
        public DbSet<logics> logics { get; set; }
        public DbSet<t_base_codes> t_base_codes { get; set; }
    }
}
