/*
 * Schedules a local Android reminder on Start when DataManager.Instance.ativeNotification is set.
 * The notification fires after a random delay of two to three hours, is sent on a registered
 * default channel, and its returned id is stored in PlayerPrefs. The status of that id then
 * decides what happens next: a delivered notification is cancelled, a scheduled one is updated
 * with the same content and channel, and any other status sends it again.
 */
using System;
using Unity.Notifications.Android;
using UnityEngine;
using Random = UnityEngine.Random;

namespace FarmMerge
{
    /// <summary>
    /// Responsible notification character not playing game
    /// </summary>
    public class NotificationManager : MonoBehaviour
    {
        private AndroidNotificationChannel defaultChannel;
        private int id;

        private void Start()
        {
            CheckNotification();
        }
        public void CheckNotification()
        {
            if (DataManager.Instance.ativeNotification)
            {
                AndroidNotification notification = new AndroidNotification();
                notification.Title = "Fortune Farm";
                notification.Text = "Um gatinho faminto te espera.";
                notification.SmallIcon = "icon_0";
                notification.LargeIcon = "icon_1";
                // The int Random.Range excludes 10800, so the delay is 7200 to 10799 seconds; for
                // example, 9000 fires two and a half hours from now.
                int delaySeconds = Random.Range(7200, 10800);
                // DateTime.Now is local time, so the fire time follows the device clock.
                DateTime hourNotificatin = DateTime.Now.AddSeconds(delaySeconds);
                notification.SmallIcon = "default";
                notification.FireTime = hourNotificatin;

                defaultChannel = new AndroidNotificationChannel()
                {
                    Id = "channel_id",
                    Name = "Default Channel",
                    Description = "For Generic notifications",
                    Importance = Importance.Default,
                };

                // The channel is registered before sending because the send targets its id
                // "channel_id".
                AndroidNotificationCenter.RegisterNotificationChannel(defaultChannel);
                id = AndroidNotificationCenter.SendNotification(notification, "channel_id");

                // nameof gives the text "ativeNotification" as the key, not the value of the flag.
                PlayerPrefs.SetInt(nameof(DataManager.Instance.ativeNotification), id);

                if (AndroidNotificationCenter.CheckScheduledNotificationStatus(id) == NotificationStatus.Delivered)
                {
                    AndroidNotificationCenter.CancelNotification(id);
                }
                else if (AndroidNotificationCenter.CheckScheduledNotificationStatus(id) == NotificationStatus.Scheduled)
                {
                    AndroidNotificationCenter.UpdateScheduledNotification(id, notification, defaultChannel.Id);
                }
                else
                {
                    // The id of this second send is the one stored.
                    id = AndroidNotificationCenter.SendNotification(notification, "channel_id");

                    PlayerPrefs.SetInt(nameof(DataManager.Instance.ativeNotification), id);
                }
            }
        }
    }
}
