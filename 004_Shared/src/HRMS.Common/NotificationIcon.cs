namespace HRMS.Common.CommonClasses
{
    /// <summary>
    /// Icons of a notification's title and content; the name is the icon's name.
    /// </summary>
    public enum NotificationIcon
    {
        None,
        Ok,
        Info,
        Warning,
        Error,
        Alert,
        Delete
    }
}
