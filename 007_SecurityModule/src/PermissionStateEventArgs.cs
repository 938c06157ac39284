using System;
using System.Web;
using BusinessController;
using SDataLayer = SecurityDataLayer;

namespace SecurityModule
{
    /// <summary>
    /// Class for giving information about sent parameter of permission state of permission triple
    /// </summary>
    [Serializable]
    public class PermissionStateEventArgs : EventArgs
    {
        public BusinessClasses.Action CurrentAction { get; private set; }

        public PermissionStateEventArgs(BusinessClasses.Action _action)
        {
            this.CurrentAction = _action;
        }
    }
}
