/*
 * Abstract base for the SILO data commands: each instance creates its own SILOEntities context
 * when constructed and exposes it as EntityContext, and the framework's ExecuteCommand hands
 * control straight to the subclass's ExecuteCommandProcess.
 */
using BusinessLogic.EntitiesContext;
using Framework;
namespace BusinessLogic.Command
{
    public abstract class BaseSILOCommand<TResult> : FrameworkCommand<TResult>
    {
        /// <summary>
        /// The commands shown dispose this context inside ExecuteCommandProcess, so one instance
        /// runs once.
        /// </summary>
        private SILOEntities _ctx = new SILOEntities();
        protected SILOEntities EntityContext { get { return _ctx; } }
        protected override void ExecuteCommand()
        {
            ExecuteCommandProcess();
        }


        protected abstract void ExecuteCommandProcess();

        protected virtual string FunctionCode
        {
            get
            {
                return base.FunctionCode;
            }
        }


        protected override void CreateActivityLog()
        {
            if (IsLogEnabled())
            {
            }
        }

        protected bool IsLogEnabled()
        {
            return false;
        }

    }
}
