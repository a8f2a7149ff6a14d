/*
 * Names a form that SCDFormDefinition rows point to through IdForm.
 */
namespace MIROLIX.SCD.Entities
{
    public partial class SCDForms
    {
        public string IdForm { get; set; }
        public string Name { get; set; }
        public string CodeName { get; set; }
    }
}
