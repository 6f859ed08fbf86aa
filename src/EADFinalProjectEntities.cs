/*
 * Entity Framework context over the four entity sets, reading the connection string named
 * EADFinalProjectEntities from configuration; the repository creates one per operation.
 */
namespace AddTemplateToMVC4.Models
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;

    public class EADFinalProjectEntities : DbContext
    {
        public EADFinalProjectEntities()
            : base("name=EADFinalProjectEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<customer>().HasKey(c => c.uname);
            modelBuilder.Entity<product>().HasKey(p => p.pName);
            // Each item line is keyed by order and product together, so one order lists a given
            // product at most once.
            modelBuilder.Entity<itemList>().HasKey(i => new { i.orderId, i.pName });
        }
    
        public DbSet<customer> customers { get; set; }
        public DbSet<itemList> itemLists { get; set; }
        public DbSet<order> orders { get; set; }
        public DbSet<product> products { get; set; }
    }
}
