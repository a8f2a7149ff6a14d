/*
 * Carries four of SCDContainerBase's columns, without body or audit fields, as a separate DbSet in
 * sgtEntities.
 */
using System;

namespace MIROLIX.SCD.Entities
{
    public partial class SCDContainers
    {
        public string IdContainer { get; set; }
        public string Name { get; set; }
        public string CodeName { get; set; }
        public Nullable<bool> IsDisabled { get; set; }
    }
}
