/*
 * Places one field on a form for a container, linking IdForm, IdContainer and IdProperty by string
 * id and giving its field type code, required flag, regex and section.
 */
using System;

namespace MIROLIX.SCD.Entities
{
    public partial class SCDFormDefinition
    {
        public string IdFormDefinition { get; set; }
        public string IdForm { get; set; }
        public string IdContainer { get; set; }
        public string FormFieldTypeCode { get; set; }
        public string IdProperty { get; set; }
        /// <summary>
        /// Nullable, so null is a third state apart from true and false.
        /// </summary>
        public Nullable<bool> IsRequired { get; set; }
        public string Regex { get; set; }
        public byte Order { get; set; }
        public string SectionCodeName { get; set; }
        public DateTime InsertDateTime { get; set; }
        public string IdUserUpdate { get; set; }
        public Nullable<DateTime> UpdateDateTime { get; set; }
        public Nullable<bool> IsDisabled { get; set; }
    }
}
