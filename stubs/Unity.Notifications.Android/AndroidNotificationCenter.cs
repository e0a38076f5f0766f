// Stand-in for Unity's Android notification center (device service): a plain stand-in. Nothing
// reaches a device: it keeps the registered channels and the scheduled notifications, which the
// host or a test can read. A notification is Scheduled until its FireTime has passed on Clock
// (DateTime.Now unless the host sets another), then Delivered.
using System;
using System.Collections.Generic;

namespace Unity.Notifications.Android
{
    /// <summary>
    /// Registers channels and schedules, updates and cancels notifications by id.
    /// </summary>
    public static class AndroidNotificationCenter
    {
        /// <summary>
        /// Registered channels by Id.
        /// </summary>
        public static readonly Dictionary<string, AndroidNotificationChannel> Channels = new Dictionary<string, AndroidNotificationChannel>();

        /// <summary>
        /// Scheduled (or delivered) notifications by id, each with the channel it was sent on.
        /// Cancelling removes the entry.
        /// </summary>
        public static readonly Dictionary<int, (AndroidNotification Notification, string ChannelId)> Notifications = new Dictionary<int, (AndroidNotification Notification, string ChannelId)>();

        /// <summary>
        /// The current time used for the status; the host may replace it.
        /// </summary>
        public static Func<DateTime> Clock = () => DateTime.Now;

        private static int lastId;

        public static void RegisterNotificationChannel(AndroidNotificationChannel channel)
        {
            Channels[channel.Id] = channel;
        }

        /// <summary>
        /// Schedules the notification and returns its new id.
        /// </summary>
        public static int SendNotification(AndroidNotification notification, string channelId)
        {
            lastId++;
            Notifications[lastId] = (notification, channelId);
            return lastId;
        }

        /// <summary>
        /// Replaces the notification under a known id; an unknown id is ignored.
        /// </summary>
        public static void UpdateScheduledNotification(int id, AndroidNotification notification, string channelId)
        {
            if (Notifications.ContainsKey(id))
            {
                Notifications[id] = (notification, channelId);
            }
        }

        public static void CancelNotification(int id)
        {
            Notifications.Remove(id);
        }

        /// <summary>
        /// Scheduled before FireTime, Delivered from then on, Unknown for an unknown or
        /// cancelled id.
        /// </summary>
        public static NotificationStatus CheckScheduledNotificationStatus(int id)
        {
            if (!Notifications.TryGetValue(id, out var entry))
            {
                return NotificationStatus.Unknown;
            }
            return Clock() >= entry.Notification.FireTime ? NotificationStatus.Delivered : NotificationStatus.Scheduled;
        }

        /// <summary>
        /// Host entry point: forgets every channel and notification (ids keep counting up).
        /// </summary>
        public static void Reset()
        {
            Channels.Clear();
            Notifications.Clear();
        }
    }
}
