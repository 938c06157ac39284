namespace HRMS.Common.CommonClasses
{
    /// <summary>
    /// Ids of the branch settings (Setting.Sett_ID) that hold the FTP server's address and log-in.
    /// </summary>
    public enum BranchSettings
    {
        Employee_FTP = 1,
        FTP_User = 2,
        FTP_Pass = 3
    }
}
