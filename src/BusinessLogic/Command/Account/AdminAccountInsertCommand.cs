/*
 * Inserts an admin account: the model's username, password, active flag, contact fields and
 * LastApp/LastUser audit values go to AdminAccount_Insert inside its own transaction, and the
 * call's return value, turned into a string, becomes Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class AdminAccountInsertCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbAdminAccount _model = new EntitiesModel.Acc_tbAdminAccount();
        public AdminAccountInsertCommand(EntitiesModel.Acc_tbAdminAccount model)
        {
            _model = model;
        }
        protected override void ExecuteCommandProcess()
        {
            using (var ts = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                try
                {
                    // Disposes the base class's context when this block ends, so a second run of
                    // the same instance works on a disposed context.
                    using (var _context = EntityContext)
                    {
                        Result = EntityContext.AdminAccount_Insert(_model.ADA_Username, _model.ADA_Password, _model.ADA_Active, _model.ADA_Name,_model.ADA_Address,_model.ADA_Tel,_model.ADA_Email, _model.ADA_LastApp, _model.ADA_LastUser).ToString();
                        _context.SaveChanges();
                    }
                    ts.Complete();
                }
                catch (Exception ex) {
                    // Rethrows to the caller; the scope then disposes without Complete, so the
                    // insert is rolled back.
                    throw ex;
                }
            }

        }
    }
}
