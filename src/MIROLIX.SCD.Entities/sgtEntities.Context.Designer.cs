namespace MIROLIX.SCD.Entities
{
    #pragma warning disable 1591

    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class sgtEntities : DbContext
    {
        public sgtEntities()
            : base("name=sgtEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<SCDContainerBase> SCDContainerBase { get; set; }
        public virtual DbSet<SCDEntityDefinition> SCDEntityDefinition { get; set; }
        public virtual DbSet<SCDPropertyDefinition> SCDPropertyDefinition { get; set; }
        public virtual DbSet<SCDContainers> SCDContainers { get; set; }
        public virtual DbSet<SCDFormDefinition> SCDFormDefinition { get; set; }
        public virtual DbSet<SCDForms> SCDForms { get; set; }
        public virtual DbSet<SCDPropertyReference> SCDPropertyReference { get; set; }
    }
}
