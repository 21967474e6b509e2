/*
 * Removes a customer master-detail record via CustomerAccountMasterDetails_Delete keyed by the
 * model's CMD_ID, inside a RequiresNew transaction at ReadUncommitted isolation, and stores the
 * returned value as a string in Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class CustomerAccountMasterDetailDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbCustomerMasterDetails _model = new EntitiesModel.Acc_tbCustomerMasterDetails();
        public CustomerAccountMasterDetailDeleteCommand(EntitiesModel.Acc_tbCustomerMasterDetails model)
        {
            _model = model;
        }
        protected override void ExecuteCommandProcess()
        {
            using (var ts = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                try
                {
                    using (var _context = EntityContext)
                    {
                        
                        // Only CMD_ID is read; every other field of the model is ignored. The call
                        // goes through EntityContext, the same object the enclosing using
                        // disposes.
                        Result = EntityContext.CustomerAccountMasterDetails_Delete(_model.CMD_ID).ToString();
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
