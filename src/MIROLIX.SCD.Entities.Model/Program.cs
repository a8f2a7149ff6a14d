/*
 * Builds an Entity Framework model from the MIROLIX.SCD.Entities types of this assembly, then
 * saves its conceptual, storage and mapping parts as sgtEntities.csdl, .ssdl and .msl in the
 * folder given as the first argument.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Xml.Linq;

var builder = new DbModelBuilder();
builder.Conventions.Remove<PluralizingTableNameConvention>();
typeof(Program).Assembly.GetTypes().Where(t => t.Namespace == "MIROLIX.SCD.Entities").ToList().ForEach(builder.RegisterEntityType);
// Each type's first reflected property becomes its key, and a type with no properties makes this
// throw.
builder.Types().Configure(c => c.HasKey(c.ClrType.GetProperties()[0]));
var edmx = new XDocument();
using (var writer = edmx.CreateWriter())
{
    EdmxWriter.WriteEdmx(builder.Build(new DbProviderInfo("System.Data.SqlClient", "2012")), writer);
}
edmx.Descendants().Attributes().Where(a => (a.Name.NamespaceName + a.Value).Contains("customannotation")).Remove();
foreach (var (part, extension) in new[] { ("ConceptualModels", "csdl"), ("StorageModels", "ssdl"), ("Mappings", "msl") })
{
    edmx.Descendants().First(e => e.Name.LocalName == part).Elements().First().Save(args[0] + "/sgtEntities." + extension);
}
