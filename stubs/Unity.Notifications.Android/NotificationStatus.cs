// Stand-in for Unity's Android notification status (device service): a plain stand-in.
namespace Unity.Notifications.Android
{
    /// <summary>
    /// Where a sent notification stands.
    /// </summary>
    public enum NotificationStatus
    {
        Unknown,
        Scheduled,
        Delivered
    }
}
