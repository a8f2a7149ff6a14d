/*
 * Defines a reusable property by code name and type code, with its size held as a string and an
 * optional regex; SCDEntityDefinition rows point to it through IdPropertyDefinition.
 */
using System;

namespace MIROLIX.SCD.Entities
{
    public partial class SCDPropertyDefinition
    {
        public string IdPropertyDefinition { get; set; }
        public string Name { get; set; }
        public string CodeName { get; set; }
        public string PropertyTypeCode { get; set; }
        public string PropertyValueSize { get; set; }
        public string Regex { get; set; }
        public DateTime InsertDateTime { get; set; }
        public string IdUserUpdate { get; set; }
        public Nullable<DateTime> UpdateDateTime { get; set; }
        public Nullable<bool> IsDisabled { get; set; }
    }
}
