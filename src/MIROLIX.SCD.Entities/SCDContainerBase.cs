/*
 * Holds one container row as the sgtEntities context maps it, keeping the body in two string
 * columns, BodyJSON and BodyXML, next to a BodyDataType string.
 */
using System;

namespace MIROLIX.SCD.Entities
{
    public partial class SCDContainerBase
    {
        public string IdContainer { get; set; }
        public string Name { get; set; }
        public string CodeName { get; set; }
        public string BodyDataType { get; set; }
        public string BodyJSON { get; set; }
        public string BodyXML { get; set; }
        /// <summary>
        /// InsertDateTime is not nullable, so every row carries one, while UpdateDateTime may be
        /// null.
        /// </summary>
        public DateTime InsertDateTime { get; set; }
        public string IdUserUpdate { get; set; }
        public Nullable<DateTime> UpdateDateTime { get; set; }
        public Nullable<bool> IsDisabled { get; set; }
    }
}
