namespace HRMS.Common.CommonClasses
{
    /// <summary>
    /// The applications of the security module (Application.App_ID) that sign users in.
    /// </summary>
    public enum eSecurityModulesByRespondentCode
    {
        HrPortal = 1,
        EServicePortal = 2
    }
}
