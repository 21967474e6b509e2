/*
 * Deletes an admin account by calling AdminAccount_Delete with the model's ADA_ID inside a new
 * ReadUncommitted transaction scope, then stores the call's return value as a string in Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class AdminAccountDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbAdminAccount _model = new EntitiesModel.Acc_tbAdminAccount();
        public AdminAccountDeleteCommand(EntitiesModel.Acc_tbAdminAccount model)
        {
            _model = model;
        }
        protected override void ExecuteCommandProcess()
        {
            // RequiresNew keeps this work out of any caller's ambient transaction; if anything
            // below throws, Complete is skipped and disposing the scope rolls it back.
            using (var ts = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                try
                {
                    using (var _context = EntityContext)
                    {
                        Result = EntityContext.AdminAccount_Delete(_model.ADA_ID).ToString();
                        _context.SaveChanges();
                    }
                    ts.Complete();
                }
                catch (Exception ex) {
                    throw ex;
                }
            }

        }
    }
}
