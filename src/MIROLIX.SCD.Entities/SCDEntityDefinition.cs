/*
 * Ties a property definition to a container by their string ids, with required, unique and index
 * flags; with no navigation properties, joins rest on matching ids.
 */
using System;

namespace MIROLIX.SCD.Entities
{
    public partial class SCDEntityDefinition
    {
        public string IdEntityDefinition { get; set; }
        public string IdContainer { get; set; }
        public string IdPropertyDefinition { get; set; }
        public Nullable<bool> IsRequired { get; set; }
        public string Regex { get; set; }
        public Nullable<bool> IsUnique { get; set; }
        public Nullable<bool> IsIndex { get; set; }
        /// <summary>
        /// A byte, so Order only runs from 0 to 255.
        /// </summary>
        public byte Order { get; set; }
        public string SectionCodeName { get; set; }
        public DateTime InsertDateTime { get; set; }
        public string IdUserUpdate { get; set; }
        public Nullable<DateTime> UpdateDateTime { get; set; }
        public Nullable<bool> IsDisabled { get; set; }
    }
}
