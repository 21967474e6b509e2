/*
 * Adds a maker account, passing the model's username, password, active flag and LastApp/LastUser
 * audit values to MakerAccount_Insert within a RequiresNew transaction scope, and keeps the
 * stringified return value as Result.
 */
using System;
using System.Transactions;
using BusinessLogic.Command;
using Framework;

namespace BusinessLogic.Command.Account
{

    public class MakerAccountInsertCommand : BaseSILOCommand<string>
    {
        private EntitiesModel.Acc_tbMakerAccount _model = new EntitiesModel.Acc_tbMakerAccount();
        public MakerAccountInsertCommand(EntitiesModel.Acc_tbMakerAccount model)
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
                        // Unlike the customer insert, no CMD_ID is passed here; only these five
                        // fields are read from the model.
                        Result = EntityContext.MakerAccount_Insert(_model.MAA_Username, _model.MAA_Password,_model.MAA_Active,_model.MAA_LastApp,_model.MAA_LastUser).ToString();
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
