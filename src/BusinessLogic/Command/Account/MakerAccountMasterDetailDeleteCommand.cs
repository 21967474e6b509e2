/*
 * Deletes a maker master-detail record by the model's MMD_ID through MakerMasterDetails_Delete
 * inside a fresh ReadUncommitted transaction scope, returning the call's value as a string.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class MakerAccountMasterDetailDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbMakerMasterDetails _model = new EntitiesModel.Acc_tbMakerMasterDetails();
        public MakerAccountMasterDetailDeleteCommand(EntitiesModel.Acc_tbMakerMasterDetails model)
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
                        // The called member is MakerMasterDetails_Delete, without the Account
                        // segment used by the matching insert command, and only MMD_ID is read
                        // from the model.
                        Result = EntityContext.MakerMasterDetails_Delete(_model.MMD_ID).ToString();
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
