/*
 * Wraps an EF Core context whose options come from the configured connection string, with one
 * method per statement on the account and BOM tables. ExecuteSqlInterpolated turns each
 * interpolation hole into a database parameter, so values, quotes included, never become SQL text,
 * and a null argument is sent as NULL. The inserts leave out each table's ID column, leaving its
 * value to the database, while updates and deletes match on that ID. Identifiers are unquoted, so
 * PostgreSQL folds them to lower case, just as it does for the test helper's unquoted names.
 */
using System;
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace BusinessLogic.EntitiesContext
{
    // The SILO database (PostgreSQL through Npgsql, in place of SQL Server). Each method runs one
    // statement of SILOEntities.sql's tables and returns the number of rows it affected.
    public class SILOEntities : DbContext
    {
        /// <summary>
        /// ConnectionStrings returns null for a missing name, so a missing SILOEntities entry ends
        /// in a NullReferenceException here, when the context is made.
        /// </summary>
        public SILOEntities()
            : base(new DbContextOptionsBuilder<SILOEntities>().UseNpgsql(ConfigurationManager.ConnectionStrings["SILOEntities"].ConnectionString).Options)
        {
        }

        public int AdminAccount_Insert(string username, string password, Nullable<bool> active, string name, string address, string tel, string email, string lastApp, string lastUser)
        {
            // Returns 1 when the row goes in; a null active flag is stored as NULL.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Acc_tbAdminAccount (ADA_Username, ADA_Password, ADA_Active, ADA_Name, ADA_Address, ADA_Tel, ADA_Email, ADA_LastApp, ADA_LastUser) VALUES ({username}, {password}, {active}, {name}, {address}, {tel}, {email}, {lastApp}, {lastUser})");
        }

        public int AdminAccount_Delete(int id)
        {
            // A delete whose ID matches no row affects nothing and returns 0, which the tests
            // check by deleting the same admin twice.
            return Database.ExecuteSqlInterpolated($"DELETE FROM Acc_tbAdminAccount WHERE ADA_ID = {id}");
        }

        public int CustomerAccount_Insert(string username, string password, Nullable<bool> active, Nullable<int> cmdId, string lastApp, string lastUser)
        {
            // cmdId links the account to a customer master row by CMD_ID; null leaves the link
            // empty.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Acc_tbCustomerAccount (CUA_Username, CUA_Password, CUA_Active, CMD_ID, CUA_LastApp, CUA_LastUser) VALUES ({username}, {password}, {active}, {cmdId}, {lastApp}, {lastUser})");
        }

        public int CustomerAccount_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Acc_tbCustomerAccount WHERE CUA_ID = {id}");
        }

        public int CustomerAccountMasterDetails_Insert(string name, string subName, string address1, string address2, string tel1, string ext1, string tel2, string ext2, string email, string lastApp, string lastUser)
        {
            // Eleven values are listed in the same order as the eleven columns; swapping two
            // string arguments would still compile and store them in the wrong columns.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Acc_tbCustomerMasterDetails (CMD_Name, CMD_SubName, CMD_Address1, CMD_Address2, CMD_Tel1, CMD_Ext1, CMD_Tel2, CMD_Ext2, CMD_Email, CMD_LastApp, CMD_LastUser) VALUES ({name}, {subName}, {address1}, {address2}, {tel1}, {ext1}, {tel2}, {ext2}, {email}, {lastApp}, {lastUser})");
        }

        public int CustomerAccountMasterDetails_Update(int id, string name, string subName, string address1, string address2, string tel1, string ext1, string tel2, string ext2, string email, string lastApp, string lastUser)
        {
            // Every column is overwritten, so a field left null in the caller's values clears that
            // column instead of keeping its old value; only rows with that CMD_ID change, and 0
            // comes back if none exists.
            return Database.ExecuteSqlInterpolated($"UPDATE Acc_tbCustomerMasterDetails SET CMD_Name = {name}, CMD_SubName = {subName}, CMD_Address1 = {address1}, CMD_Address2 = {address2}, CMD_Tel1 = {tel1}, CMD_Ext1 = {ext1}, CMD_Tel2 = {tel2}, CMD_Ext2 = {ext2}, CMD_Email = {email}, CMD_LastApp = {lastApp}, CMD_LastUser = {lastUser} WHERE CMD_ID = {id}");
        }

        public int CustomerAccountMasterDetails_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Acc_tbCustomerMasterDetails WHERE CMD_ID = {id}");
        }

        public int MakerAccount_Insert(string username, string password, Nullable<bool> active, string lastApp, string lastUser)
        {
            return Database.ExecuteSqlInterpolated($"INSERT INTO Acc_tbMakerAccount (MAA_Username, MAA_Password, MAA_Active, MAA_LastApp, MAA_LastUser) VALUES ({username}, {password}, {active}, {lastApp}, {lastUser})");
        }

        public int MakerAccount_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Acc_tbMakerAccount WHERE MAA_ID = {id}");
        }

        public int MakerAccountMasterDetails_Insert(string name, string subName, string address, string tel, string email, string lastApp, string lastUser, Nullable<int> cmdId)
        {
            // cmdId is the last argument and last column here, unlike CustomerAccount_Insert where
            // it sits in the middle.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Acc_tbMakerMasterDetails (MMD_Name, MMD_SubName, MMD_Address, MMD_Tel, MMD_Email, MMD_LastApp, MMD_LastUser, CMD_ID) VALUES ({name}, {subName}, {address}, {tel}, {email}, {lastApp}, {lastUser}, {cmdId})");
        }

        public int MakerMasterDetails_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Acc_tbMakerMasterDetails WHERE MMD_ID = {id}");
        }

        public int ProductMasterDetails_Insert(string name, string code, Nullable<int> cmdId, string lastApp, string lastUser)
        {
            // cmdId ties the product to a customer master row; passing null stores NULL.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Bom_tbProductMasterDetails (PMD_Name, PMD_Code, CMD_ID, PMD_LastApp, PMD_LastUser) VALUES ({name}, {code}, {cmdId}, {lastApp}, {lastUser})");
        }

        public int ProductMasterDetails_Update(int id, string name, string code, Nullable<int> cmdId, string lastApp, string lastUser)
        {
            // Overwrites CMD_ID along with the other columns, so a null cmdId removes the
            // product's customer link.
            return Database.ExecuteSqlInterpolated($"UPDATE Bom_tbProductMasterDetails SET PMD_Name = {name}, PMD_Code = {code}, CMD_ID = {cmdId}, PMD_LastApp = {lastApp}, PMD_LastUser = {lastUser} WHERE PMD_ID = {id}");
        }

        public int ProductMasterDetails_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Bom_tbProductMasterDetails WHERE PMD_ID = {id}");
        }

        public int ModelMasterDetails_Insert(string name, string code, string category, Nullable<int> pmdId, string lastApp, string lastUser)
        {
            // The code goes into the column named MMD_Code, while the other columns of this table
            // start with MDD.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Bom_tbModelMasterDetails (MDD_Name, MMD_Code, MDD_Category, PMD_ID, MDD_LastApp, MDD_LastUser) VALUES ({name}, {code}, {category}, {pmdId}, {lastApp}, {lastUser})");
        }

        public int ModelMasterDetails_Update(int id, string name, string code, string category, Nullable<int> pmdId, string lastApp, string lastUser)
        {
            return Database.ExecuteSqlInterpolated($"UPDATE Bom_tbModelMasterDetails SET MDD_Name = {name}, MMD_Code = {code}, MDD_Category = {category}, PMD_ID = {pmdId}, MDD_LastApp = {lastApp}, MDD_LastUser = {lastUser} WHERE MDD_ID = {id}");
        }

        public int ModelMasterDetails_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Bom_tbModelMasterDetails WHERE MDD_ID = {id}");
        }

        public int PartMasterDetails_Insert(string name, string code, string category, Nullable<int> qty, Nullable<int> mddId, string lastApp, string lastUser, Nullable<int> mmdId)
        {
            // A part carries two nullable links, mddId in the middle and mmdId as the last column;
            // a null qty is stored as NULL.
            return Database.ExecuteSqlInterpolated($"INSERT INTO Bom_tbPartMasterDetails (PRMD_Name, PRMD_Code, PRMD_Category, PRMD_QTY, MDD_ID, PRMD_LastApp, PRMD_LastUser, MMD_ID) VALUES ({name}, {code}, {category}, {qty}, {mddId}, {lastApp}, {lastUser}, {mmdId})");
        }

        public int PartMasterDetails_Update(int id, string name, string code, string category, Nullable<int> qty, Nullable<int> mddId, string lastApp, string lastUser, Nullable<int> mmdId)
        {
            // Like the other updates this sets all eight columns at once; only PRMD_ID selects the
            // row.
            return Database.ExecuteSqlInterpolated($"UPDATE Bom_tbPartMasterDetails SET PRMD_Name = {name}, PRMD_Code = {code}, PRMD_Category = {category}, PRMD_QTY = {qty}, MDD_ID = {mddId}, PRMD_LastApp = {lastApp}, PRMD_LastUser = {lastUser}, MMD_ID = {mmdId} WHERE PRMD_ID = {id}");
        }

        public int PartMasterDetails_Delete(int id)
        {
            return Database.ExecuteSqlInterpolated($"DELETE FROM Bom_tbPartMasterDetails WHERE PRMD_ID = {id}");
        }
    }
}
