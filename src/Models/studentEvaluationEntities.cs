/*
 * Entity Framework context that reads its connection from the configured connection string named
 * studentEvaluationEntities and exposes four tables.
 */
namespace Student_evaluation.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class studentEvaluationEntities : DbContext
    {
        public studentEvaluationEntities()
            : base("name=studentEvaluationEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model from these classes, so the
            // context works only with the database-first mapping named in its connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<admin> admins { get; set; }
        public virtual DbSet<std_evaluation> std_evaluation { get; set; }
        public virtual DbSet<comment> comments { get; set; }
        public virtual DbSet<students_question> students_question { get; set; }
    }
}
