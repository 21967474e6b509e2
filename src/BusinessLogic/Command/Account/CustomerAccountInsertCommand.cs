/*
 * Creates a customer account by passing the model's username, password, active flag, its CMD_ID
 * and the audit fields to CustomerAccount_Insert within a new transaction scope; Result holds the
 * call's return value as text.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class CustomerAccountInsertCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbCustomerAccount _model = new EntitiesModel.Acc_tbCustomerAccount();
        /// <summary>
        /// Replaces the default model built by the field initializer; the caller's object is used
        /// directly.
        /// </summary>
        public CustomerAccountInsertCommand(EntitiesModel.Acc_tbCustomerAccount model)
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
                        Result = EntityContext.CustomerAccount_Insert(_model.CUA_Username, _model.CUA_Password,_model.CUA_Active,_model.CMD_ID,_model.CUA_LastApp,_model.CUA_LastUser).ToString();
                        // Runs before Complete, so a failure here also leaves the scope
                        // uncommitted.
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
