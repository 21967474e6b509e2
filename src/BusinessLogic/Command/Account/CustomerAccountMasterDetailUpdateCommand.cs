/*
 * Updates a customer master-detail record identified by CMD_ID with every field from the model,
 * using CustomerAccountMasterDetails_Update in its own ReadUncommitted transaction, and returns
 * the call's result as a string.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class CustomerAccountMasterDetailUpdateCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbCustomerMasterDetails _model = new EntitiesModel.Acc_tbCustomerMasterDetails();
        public CustomerAccountMasterDetailUpdateCommand(EntitiesModel.Acc_tbCustomerMasterDetails model)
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
                        
                        // The full field set is sent, so any field the caller left unset goes
                        // through as its default value rather than being skipped.
                        Result = EntityContext.CustomerAccountMasterDetails_Update(_model.CMD_ID, _model.CMD_Name, _model.CMD_SubName, _model.CMD_Address1, _model.CMD_Address2, _model.CMD_Tel1, _model.CMD_Ext1, _model.CMD_Tel2, _model.CMD_Ext2, _model.CMD_Email, _model.CMD_LastApp, _model.CMD_LastUser).ToString();
                        _context.SaveChanges();
                    }
                    // Reached only when the update call and SaveChanges both returned without
                    // throwing.
                    ts.Complete();
                }
                catch (Exception ex) {
                    throw ex;
                }
            }

        }
    }
}
