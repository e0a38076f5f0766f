// Stand-in for Unity's Android notification channel (device service): a plain stand-in, only data.
namespace Unity.Notifications.Android
{
    /// <summary>
    /// A channel that notifications are sent on, named by Id.
    /// </summary>
    public struct AndroidNotificationChannel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public Importance Importance { get; set; }
    }
}
