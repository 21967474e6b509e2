/*
 * Deletes a BOM model master-detail record by MDD_ID through ModelMasterDetails_Delete in its own
 * transaction scope and returns the call's value as text.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.BOM
{

    public class ModelMasterDetailsDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Bom_tbModelMasterDetails _model = new EntitiesModel.Bom_tbModelMasterDetails();
        public ModelMasterDetailsDeleteCommand(EntitiesModel.Bom_tbModelMasterDetails model)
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
                        
                        // Only MDD_ID is used; a model whose MDD_ID was never set passes that
                        // type's default value to the delete call.
                        Result = _context.ModelMasterDetails_Delete(_model.MDD_ID).ToString();
                        _context.SaveChanges();
                    }
                    // Without this call the scope's dispose rolls the delete back.
                    ts.Complete();
                }
                catch (Exception ex) {
                    throw ex;
                }
            }

        }
    }
}
