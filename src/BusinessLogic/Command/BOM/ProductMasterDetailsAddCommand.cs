/*
 * Adds a BOM product master-detail record, passing the model's name, code, CMD_ID and audit fields
 * to ProductMasterDetails_Insert in a RequiresNew, ReadUncommitted transaction scope, and keeps
 * the call's return value as a string in Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.BOM
{

    public class ProductMasterDetailsAddCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Bom_tbProductMasterDetails _model = new EntitiesModel.Bom_tbProductMasterDetails();
        public ProductMasterDetailsAddCommand(EntitiesModel.Bom_tbProductMasterDetails model)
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
                        Result = _context.ProductMasterDetails_Insert(_model.PMD_Name, _model.PMD_Code, _model.CMD_ID, _model.PMD_LastApp, _model.PMD_LastUser).ToString();
                        // Runs before Complete, so a failure here skips the commit of the scope.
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
