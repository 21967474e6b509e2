/*
 * Updates a BOM model master-detail record, identified by MDD_ID, with the model's name, MMD_Code,
 * category, PMD_ID and audit fields via ModelMasterDetails_Update inside a new ReadUncommitted
 * transaction scope; Result gets the stringified return value.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.BOM
{

    public class ModelMasterDetailsUpdateCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Bom_tbModelMasterDetails _model = new EntitiesModel.Bom_tbModelMasterDetails();
        public ModelMasterDetailsUpdateCommand(EntitiesModel.Bom_tbModelMasterDetails model)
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
                        
                        // The field order matches the add command with MDD_ID placed first, and
                        // every field is sent, so unset ones go through as defaults.
                        Result = _context.ModelMasterDetails_Update(_model.MDD_ID, _model.MDD_Name, _model.MMD_Code, _model.MDD_Category, _model.PMD_ID, _model.MDD_LastApp, _model.MDD_LastUser).ToString();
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
