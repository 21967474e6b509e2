/*
 * Runs the BOM commands against the live database: each test adds a row under a GUID name, looks
 * up its ID, changes one or two fields through the update command, and deletes it, checking the
 * stored columns after each step with Db.Row.
 */
using BusinessLogic.Command.BOM;
using EntitiesModel;
using Xunit;

namespace BusinessLogic.Tests
{
    public class BomCommandTests
    {
        [Fact]
        public void ProductIsAddedUpdatedAndDeleted()
        {
            var model = new Bom_tbProductMasterDetails { PMD_Name = Db.NewName(), PMD_Code = "P-1", CMD_ID = 4, PMD_LastApp = "app", PMD_LastUser = "me" };
            Assert.Equal("1", new ProductMasterDetailsAddCommand(model).Execute());
            model.PMD_ID = Db.Id("Bom_tbProductMasterDetails", "PMD_ID", "PMD_Name", model.PMD_Name);
            Assert.Equal(model.PMD_Name + "|P-1|4|app|me", Db.Row("Bom_tbProductMasterDetails", "PMD_ID", model.PMD_ID));

            model.PMD_Code = "P-2";
            // A null CMD_ID is stored as NULL by the update, so the expected string shows an empty
            // field between "P-2" and "app".
            model.CMD_ID = null;
            Assert.Equal("1", new ProductMasterDetailsUpdateCommand(model).Execute());
            Assert.Equal(model.PMD_Name + "|P-2||app|me", Db.Row("Bom_tbProductMasterDetails", "PMD_ID", model.PMD_ID));

            Assert.Equal("1", new ProductMasterDetailsDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Bom_tbProductMasterDetails", "PMD_ID", model.PMD_ID));
        }

        [Fact]
        public void ModelIsAddedUpdatedAndDeleted()
        {
            // MMD_Code is this table's code property despite the MDD prefix of its neighbours.
            var model = new Bom_tbModelMasterDetails { MDD_Name = Db.NewName(), MMD_Code = "M-1", MDD_Category = "Car", PMD_ID = 5, MDD_LastApp = "app", MDD_LastUser = "me" };
            Assert.Equal("1", new ModelMasterDetailsAddCommand(model).Execute());
            model.MDD_ID = Db.Id("Bom_tbModelMasterDetails", "MDD_ID", "MDD_Name", model.MDD_Name);
            Assert.Equal(model.MDD_Name + "|M-1|Car|5|app|me", Db.Row("Bom_tbModelMasterDetails", "MDD_ID", model.MDD_ID));

            // Only the category changes; the expected string still carries M-1 and PMD_ID 5.
            model.MDD_Category = "Truck";
            Assert.Equal("1", new ModelMasterDetailsUpdateCommand(model).Execute());
            Assert.Equal(model.MDD_Name + "|M-1|Truck|5|app|me", Db.Row("Bom_tbModelMasterDetails", "MDD_ID", model.MDD_ID));

            Assert.Equal("1", new ModelMasterDetailsDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Bom_tbModelMasterDetails", "MDD_ID", model.MDD_ID));
        }

        [Fact]
        public void PartIsAddedUpdatedAndDeleted()
        {
            var model = new Bom_tbPartMasterDetails { PRMD_Name = Db.NewName(), PRMD_Code = "R-1", PRMD_Category = "Bolt", PRMD_QTY = 12, MDD_ID = 6, PRMD_LastApp = "app", PRMD_LastUser = "me", MMD_ID = 8 };
            Assert.Equal("1", new PartMasterDetailsAddCommand(model).Execute());
            model.PRMD_ID = Db.Id("Bom_tbPartMasterDetails", "PRMD_ID", "PRMD_Name", model.PRMD_Name);
            // Column order after PRMD_ID gives name, R-1, Bolt, 12, MDD_ID 6, app, me, then MMD_ID
            // 8 last.
            Assert.Equal(model.PRMD_Name + "|R-1|Bolt|12|6|app|me|8", Db.Row("Bom_tbPartMasterDetails", "PRMD_ID", model.PRMD_ID));

            model.PRMD_QTY = 20;
            Assert.Equal("1", new PartMasterDetailsUpdateCommand(model).Execute());
            // The quantity goes from 12 to 20 while the other seven values come back unchanged.
            Assert.Equal(model.PRMD_Name + "|R-1|Bolt|20|6|app|me|8", Db.Row("Bom_tbPartMasterDetails", "PRMD_ID", model.PRMD_ID));

            Assert.Equal("1", new PartMasterDetailsDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Bom_tbPartMasterDetails", "PRMD_ID", model.PRMD_ID));
        }
    }
}
