using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Ads roll and notification settings read by GameManager and NotificationManager.
    /// </summary>
    public class DataManager : MonoBehaviour
    {
        public static DataManager Instance;

        [HideInInspector] public int adsPerc;
        [HideInInspector] public int perExit;
        public int perEnd = 30;

        /// <summary>
        /// The scheduled notification's id is kept under the PlayerPrefs key "ativeNotification".
        /// </summary>
        public bool ativeNotification = true;

        private void Awake()
        {
            Instance = this;
        }
    }
}
