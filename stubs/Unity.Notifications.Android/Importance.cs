// Stand-in for Unity's Android notification importance (device service): a plain stand-in.
namespace Unity.Notifications.Android
{
    /// <summary>
    /// How strongly a channel's notifications interrupt the user.
    /// </summary>
    public enum Importance
    {
        Default
    }
}
