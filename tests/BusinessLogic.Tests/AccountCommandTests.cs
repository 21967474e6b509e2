/*
 * Runs each account command against the live SILO database: a test builds an entity with a GUID
 * name, inserts it, finds the new ID through that unique name, compares the stored columns, then
 * changes or deletes the row. The tests expect the string "1" where one row is touched and "0"
 * where none is.
 */
using BusinessLogic.Command.Account;
using EntitiesModel;
using Xunit;

namespace BusinessLogic.Tests
{
    public class AccountCommandTests
    {
        [Fact]
        public void AdminAccountIsAddedAndDeleted()
        {
            // Db.NewName makes the username unique, so Db.Id finds this row even when earlier runs
            // left rows behind.
            var model = new Acc_tbAdminAccount { ADA_Username = Db.NewName(), ADA_Password = "pw", ADA_Active = true, ADA_Name = "Admin", ADA_Address = "Bangkok", ADA_Tel = "021", ADA_Email = "a@silo", ADA_LastApp = "app", ADA_LastUser = "me" };
            Assert.Equal("1", new AdminAccountInsertCommand(model).Execute());
            model.ADA_ID = Db.Id("Acc_tbAdminAccount", "ADA_ID", "ADA_Username", model.ADA_Username);
            // Db.Row joins the nine columns after ADA_ID with '|', and string.Join writes the bool
            // true as "True".
            Assert.Equal(model.ADA_Username + "|pw|True|Admin|Bangkok|021|a@silo|app|me", Db.Row("Acc_tbAdminAccount", "ADA_ID", model.ADA_ID));

            Assert.Equal("1", new AdminAccountDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Acc_tbAdminAccount", "ADA_ID", model.ADA_ID));
            // A second delete of the same ID finds no row, so the expected result drops to "0".
            Assert.Equal("0", new AdminAccountDeleteCommand(model).Execute());
        }

        [Fact]
        public void CustomerAccountIsAddedAndDeleted()
        {
            var model = new Acc_tbCustomerAccount { CUA_Username = Db.NewName(), CUA_Password = "pw", CUA_Active = false, CMD_ID = 7, CUA_LastApp = "app", CUA_LastUser = "me" };
            Assert.Equal("1", new CustomerAccountInsertCommand(model).Execute());
            model.CUA_ID = Db.Id("Acc_tbCustomerAccount", "CUA_ID", "CUA_Username", model.CUA_Username);
            // CUA_Active false reads back as "False", and CMD_ID 7 as "7".
            Assert.Equal(model.CUA_Username + "|pw|False|7|app|me", Db.Row("Acc_tbCustomerAccount", "CUA_ID", model.CUA_ID));

            Assert.Equal("1", new CustomerAccountDeleteCommand(model).Execute());
            // No second delete here; only the admin test covers the miss case.
            Assert.Null(Db.Row("Acc_tbCustomerAccount", "CUA_ID", model.CUA_ID));
        }

        [Fact]
        public void CustomerMasterDetailsAreAddedUpdatedAndDeleted()
        {
            var model = new Acc_tbCustomerMasterDetails { CMD_Name = Db.NewName(), CMD_SubName = "Co", CMD_Address1 = "A1", CMD_Address2 = "A2", CMD_Tel1 = "T1", CMD_Ext1 = "E1", CMD_Tel2 = "T2", CMD_Ext2 = "E2", CMD_Email = "c@silo", CMD_LastApp = "app", CMD_LastUser = "me" };
            // This is the same insert command that the import program calls for each customer
            // file.
            Assert.Equal("1", new CustomerAccountMasterDetailInsertCommand(model).Execute());
            model.CMD_ID = Db.Id("Acc_tbCustomerMasterDetails", "CMD_ID", "CMD_Name", model.CMD_Name);
            Assert.Equal(model.CMD_Name + "|Co|A1|A2|T1|E1|T2|E2|c@silo|app|me", Db.Row("Acc_tbCustomerMasterDetails", "CMD_ID", model.CMD_ID));

            model.CMD_SubName = "Ltd";
            // Setting CMD_Ext2 to null makes the update store NULL, which Db.Row turns into an
            // empty segment.
            model.CMD_Ext2 = null;
            Assert.Equal("1", new CustomerAccountMasterDetailUpdateCommand(model).Execute());
            // Hence "T2||c@silo": the empty text between the two bars is the NULL extension, and
            // SubName now reads "Ltd".
            Assert.Equal(model.CMD_Name + "|Ltd|A1|A2|T1|E1|T2||c@silo|app|me", Db.Row("Acc_tbCustomerMasterDetails", "CMD_ID", model.CMD_ID));

            Assert.Equal("1", new CustomerAccountMasterDetailDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Acc_tbCustomerMasterDetails", "CMD_ID", model.CMD_ID));
        }

        [Fact]
        public void MakerAccountIsAddedAndDeleted()
        {
            var model = new Acc_tbMakerAccount { MAA_Username = Db.NewName(), MAA_Password = "pw", MAA_Active = true, MAA_LastApp = "app", MAA_LastUser = "me" };
            Assert.Equal("1", new MakerAccountInsertCommand(model).Execute());
            model.MAA_ID = Db.Id("Acc_tbMakerAccount", "MAA_ID", "MAA_Username", model.MAA_Username);
            Assert.Equal(model.MAA_Username + "|pw|True|app|me", Db.Row("Acc_tbMakerAccount", "MAA_ID", model.MAA_ID));

            Assert.Equal("1", new MakerAccountDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Acc_tbMakerAccount", "MAA_ID", model.MAA_ID));
        }

        [Fact]
        public void MakerMasterDetailsAreAddedAndDeleted()
        {
            var model = new Acc_tbMakerMasterDetails { MMD_Name = Db.NewName(), MMD_SubName = "Co", MMD_Address = "Rayong", MMD_Tel = "038", MMD_Email = "m@silo", MMD_LastApp = "app", MMD_LastUser = "me", CMD_ID = 3 };
            Assert.Equal("1", new MakerAccountMasterDetailInsertCommand(model).Execute());
            model.MMD_ID = Db.Id("Acc_tbMakerMasterDetails", "MMD_ID", "MMD_Name", model.MMD_Name);
            // CMD_ID 3 closes the string because it is the last column of the maker table.
            Assert.Equal(model.MMD_Name + "|Co|Rayong|038|m@silo|app|me|3", Db.Row("Acc_tbMakerMasterDetails", "MMD_ID", model.MMD_ID));

            Assert.Equal("1", new MakerAccountMasterDetailDeleteCommand(model).Execute());
            Assert.Null(Db.Row("Acc_tbMakerMasterDetails", "MMD_ID", model.MMD_ID));
        }
    }
}
