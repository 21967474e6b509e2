/*
 * Adds a BOM part master-detail record, passing name, code, category, quantity, the model's MDD_ID
 * and MMD_ID, and audit fields to PartMasterDetails_Insert in a fresh transaction scope; the
 * stringified return value becomes Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.BOM
{

    public class PartMasterDetailsAddCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Bom_tbPartMasterDetails _model = new EntitiesModel.Bom_tbPartMasterDetails();
        public PartMasterDetailsAddCommand(EntitiesModel.Bom_tbPartMasterDetails model)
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
                        // MMD_ID is passed last, after the audit fields, while MDD_ID sits between
                        // PRMD_QTY and PRMD_LastApp; arguments are matched by position.
                        Result = _context.PartMasterDetails_Insert(_model.PRMD_Name, _model.PRMD_Code, _model.PRMD_Category, _model.PRMD_QTY, _model.MDD_ID, _model.PRMD_LastApp, _model.PRMD_LastUser,_model.MMD_ID).ToString();
                        _context.SaveChanges();
                    }
                    ts.Complete();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

        }
    }
}
