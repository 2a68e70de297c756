// Replacement of the CSLA members this module uses: CommandBase (an action run through DataPortal.Execute).
using System;

namespace Csla
{
    /// <summary>An object that runs an action on the data side through DataPortal.Execute.</summary>
    [Serializable]
    public abstract class CommandBase : Core.IBusinessObject
    {
        protected CommandBase()
        {
        }

        /// <summary>The action; override it.</summary>
        protected virtual void DataPortal_Execute()
        {
            throw new NotSupportedException(GetType().Name + " does not implement DataPortal_Execute.");
        }

        /// <summary>Called before the data portal method.</summary>
        protected virtual void DataPortal_OnDataPortalInvoke(DataPortalEventArgs e)
        {
        }

        /// <summary>Called after the data portal method.</summary>
        protected virtual void DataPortal_OnDataPortalInvokeComplete(DataPortalEventArgs e)
        {
        }

        /// <summary>Called when the data portal method throws.</summary>
        protected virtual void DataPortal_OnDataPortalException(DataPortalEventArgs e, Exception ex)
        {
        }
    }
}
