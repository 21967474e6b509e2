/*
 * Deletes a BOM product master-detail record by the model's PMD_ID through
 * ProductMasterDetails_Delete inside a new transaction scope, and returns the call's value as a
 * string.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.BOM
{

    public class ProductMasterDetailsDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Bom_tbProductMasterDetails _model = new EntitiesModel.Bom_tbProductMasterDetails();
        public ProductMasterDetailsDeleteCommand(EntitiesModel.Bom_tbProductMasterDetails model)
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
                        
                        // Only PMD_ID is read from the model; the call goes through the local
                        // _context, the same object EntityContext returns.
                        Result = _context.ProductMasterDetails_Delete(_model.PMD_ID).ToString();
                        _context.SaveChanges();
                    }
                    ts.Complete();
                }
                catch (Exception ex) {
                    // Rethrown so the caller sees the failure; Complete was not reached, so the
                    // scope rolls back on dispose.
                    throw ex;
                }
            }

        }
    }
}
