// Stand-in for Easy Mobile's rewarded ads (ad service): a plain stand-in. Show() shows no ad;
// Completed is raised only when the host or a test calls RaiseCompleted.
using System;

namespace EasyMobile
{
    /// <summary>
    /// Rewarded video ads.
    /// </summary>
    public static class RewardedAds
    {
        /// <summary>
        /// Raised when a rewarded ad has been watched; the argument tells whether it was.
        /// </summary>
        public static event Action<bool> Completed;

        /// <summary>
        /// How many times Show was called.
        /// </summary>
        public static int ShowCount { get; private set; }

        /// <summary>
        /// Asks for an ad; none is shown.
        /// </summary>
        public static void Show()
        {
            ShowCount++;
        }

        /// <summary>
        /// Host entry point: reports a watched ad to every Completed subscriber.
        /// </summary>
        public static void RaiseCompleted(bool completed = true)
        {
            Completed?.Invoke(completed);
        }
    }
}
