/*
 * Runs the sgtEntities context against a newly created database. Containers are inserted, read,
 * updated and deleted, definition rows are linked and sorted by Order, and a form without a key is
 * refused. Each step writes through one context and checks through a new one, so results come from
 * the store.
 */
using System;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using Xunit;

namespace MIROLIX.SCD.Entities
{
    public class SgtEntitiesTests
    {
        public SgtEntitiesTests()
        {
            // xUnit builds a new instance for each test, so each test starts on an empty, newly
            // created database; deleting a missing file does not throw.
            File.Delete("sgt.db");
            new sgtEntities().Database.Create();
        }

        [Fact]
        public void Containers()
        {
            var inserted = new DateTime(2026, 12, 10, 17, 55, 0);
            var db = new sgtEntities();
            db.SCDContainerBase.Add(new SCDContainerBase { IdContainer = "c1", CodeName = "customer", BodyJSON = "{}", InsertDateTime = inserted });
            db.SCDContainers.Add(new SCDContainers { IdContainer = "c1" });
            db.SaveChanges();
            // A new context reads from the database instead of returning the entities that the
            // previous one still tracks.
            db = new sgtEntities();
            var container = db.SCDContainerBase.Single(c => c.CodeName == "customer");
            // IsDisabled was never set, so it comes back null.
            Assert.Equal((inserted, (bool?)null, "c1"), (container.InsertDateTime, container.IsDisabled, db.SCDContainers.Single().IdContainer));
            container.IsDisabled = true;
            db.SaveChanges();
            db = new sgtEntities();
            Assert.True(db.SCDContainerBase.Find("c1").IsDisabled);
            db.SCDContainerBase.Remove(db.SCDContainerBase.Find("c1"));
            db.SaveChanges();
            Assert.Empty(new sgtEntities().SCDContainerBase);
        }

        [Fact]
        public void Definitions()
        {
            var db = new sgtEntities();
            db.SCDPropertyDefinition.Add(new SCDPropertyDefinition { IdPropertyDefinition = "p1" });
            db.SCDPropertyDefinition.Add(new SCDPropertyDefinition { IdPropertyDefinition = "p2", CodeName = "city" });
            // Orders 2 and 1 are inserted in reverse, so the sort below must put p2 before p1.
            db.SCDEntityDefinition.Add(new SCDEntityDefinition { IdEntityDefinition = "e1", IdContainer = "c1", IdPropertyDefinition = "p1", Order = 2 });
            db.SCDEntityDefinition.Add(new SCDEntityDefinition { IdEntityDefinition = "e2", IdContainer = "c1", IdPropertyDefinition = "p2", Order = 1 });
            db.SCDPropertyReference.Add(new SCDPropertyReference { IdPropertyReference = "r1", IdProperty = "p1", IdPropertyChild = "p2" });
            db.SCDForms.Add(new SCDForms { IdForm = "f1" });
            db.SCDFormDefinition.Add(new SCDFormDefinition { IdFormDefinition = "d1", IdForm = "f1", Order = 2 });
            db.SCDFormDefinition.Add(new SCDFormDefinition { IdFormDefinition = "d2", IdForm = "f1", Order = 1 });
            db.SaveChanges();
            db = new sgtEntities();
            Assert.Equal(new[] { "p2", "p1" }, db.SCDEntityDefinition.Where(d => d.IdContainer == "c1").OrderBy(d => d.Order).ToList().Select(d => d.IdPropertyDefinition));
            // This follows reference r1 from p1 to its child p2, whose CodeName is city.
            Assert.Equal("city", db.SCDPropertyDefinition.Find(db.SCDPropertyReference.Single(r => r.IdProperty == "p1").IdPropertyChild).CodeName);
            var form = db.SCDForms.Single().IdForm;
            Assert.Equal(new[] { "d2", "d1" }, db.SCDFormDefinition.Where(d => d.IdForm == form).OrderBy(d => d.Order).Select(d => d.IdFormDefinition));
        }

        [Fact]
        public void RowWithoutKeyIsRefused()
        {
            var db = new sgtEntities();
            db.SCDForms.Add(new SCDForms());
            // IdForm is left null, so validation rejects the key before any command runs.
            Assert.Throws<DbEntityValidationException>(() => db.SaveChanges());
        }
    }
}
