/*
 * Deletes a BOM part master-detail record by PRMD_ID via PartMasterDetails_Delete within a
 * RequiresNew, ReadUncommitted transaction and returns the call's value as a string.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.BOM
{

    public class PartMasterDetailsDeleteCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Bom_tbPartMasterDetails _model = new EntitiesModel.Bom_tbPartMasterDetails();
        /// <summary>
        /// The passed model replaces the one built by the field initializer; only its PRMD_ID is
        /// read, and a null model throws inside the scope before anything commits.
        /// </summary>
        public PartMasterDetailsDeleteCommand(EntitiesModel.Bom_tbPartMasterDetails model)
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
                        
                        Result = _context.PartMasterDetails_Delete(_model.PRMD_ID).ToString();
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
