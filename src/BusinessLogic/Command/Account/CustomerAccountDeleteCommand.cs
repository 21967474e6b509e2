/*
 * Deletes a customer account through CustomerAccount_Delete, passing only the model's CUA_ID, in a
 * fresh ReadUncommitted transaction scope, and returns the call's result as a string.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class CustomerAccountDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbCustomerAccount _model = new EntitiesModel.Acc_tbCustomerAccount();
        /// <summary>
        /// A null model is kept as given; reading CUA_ID then throws inside the scope, so nothing
        /// is committed.
        /// </summary>
        public CustomerAccountDeleteCommand(EntitiesModel.Acc_tbCustomerAccount model)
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
                        Result = EntityContext.CustomerAccount_Delete(_model.CUA_ID).ToString();
                        _context.SaveChanges();
                    }
                    // Complete marks the scope to commit on dispose; it runs only after
                    // SaveChanges succeeds.
                    ts.Complete();
                }
                catch (Exception ex) {
                    throw ex;
                }
            }

        }
    }
}
