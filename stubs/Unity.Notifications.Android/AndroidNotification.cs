// Stand-in for Unity's Android notification (device service): a plain stand-in, only data.
using System;

namespace Unity.Notifications.Android
{
    /// <summary>
    /// A notification to show at FireTime. A value: the center keeps its own copy.
    /// </summary>
    public struct AndroidNotification
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string SmallIcon { get; set; }

        public string LargeIcon { get; set; }

        public DateTime FireTime { get; set; }
    }
}
