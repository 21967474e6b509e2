/*
 * Deletes a maker account by MAA_ID via MakerAccount_Delete in a new transaction scope, committing
 * only when no exception occurs, and exposes the call's return value as a string through Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class MakerAccountDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbMakerAccount _model = new EntitiesModel.Acc_tbMakerAccount();
        public MakerAccountDeleteCommand(EntitiesModel.Acc_tbMakerAccount model)
        {
            _model = model;
        }
        protected override void ExecuteCommandProcess()
        {
            // ReadUncommitted lets statements in this scope read rows that other transactions have
            // not yet committed.
            using (var ts = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                try
                {
                    using (var _context = EntityContext)
                    {
                        Result = EntityContext.MakerAccount_Delete(_model.MAA_ID).ToString();
                        _context.SaveChanges();
                    }
                    ts.Complete();
                }
                catch (Exception ex) {
                    // Rethrown to the caller; the scope is then disposed without Complete, undoing
                    // the delete.
                    throw ex;
                }
            }

        }
    }
}
