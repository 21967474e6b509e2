/*
 * Creates a maker master-detail record carrying the model's CMD_ID, sending name, sub-name,
 * address, phone, email and audit fields to MakerAccountMasterDetails_Insert in a new transaction
 * scope; Result is the stringified return value.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using BusinessLogic.EntitiesContext;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class MakerAccountMasterDetailInsertCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbMakerMasterDetails _model = new EntitiesModel.Acc_tbMakerMasterDetails();
        public MakerAccountMasterDetailInsertCommand(EntitiesModel.Acc_tbMakerMasterDetails model)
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
                        // CMD_ID is the last argument, after LastApp and LastUser rather than
                        // beside the other fields; arguments are positional, so keep this order in
                        // step with the call's parameters.
                        Result = EntityContext.MakerAccountMasterDetails_Insert(_model.MMD_Name, _model.MMD_SubName, _model.MMD_Address, _model.MMD_Tel, _model.MMD_Email, _model.MMD_LastApp, _model.MMD_LastUser,_model.CMD_ID).ToString();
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
