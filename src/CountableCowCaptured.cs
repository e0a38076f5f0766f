/*
 * Tracks captured animals against a capture cap and saves the capture count. Each frame, Update
 * first sets the cap from SaveControl.enableAds. It then removes destroyed entries from cowList
 * and pigList. When countableCapture equals the cap, it raises stopCapture, closeDoor and the
 * matching spawn flag, and writes the count to PlayerPrefs. The count is also saved when the
 * application pauses.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public class CountableCowCaptured : MonoBehaviour
    {

        /// <summary>
        /// Assigned in Awake, so it points at the most recently awakened instance.
        /// </summary>
        public static CountableCowCaptured Instance;
        /// <summary>
        /// CheckCapture overwrites this every frame, so an Inspector value never lasts past the
        /// first Update.
        /// </summary>
        public int countableCaptureMaxium;
        public Transform positionSpwanCow;
        [HideInInspector] public List<GameObject> cowList = new List<GameObject>();
        [HideInInspector] public List<GameObject> pigList = new List<GameObject>();
        [HideInInspector] public int numberSpwanCow, numberSpwanPig, countableCapture;
        [HideInInspector] public bool stopCapture, closeDoor, spwanCow, spwanPig;

        private void Awake ()
        {
            Instance = this;
        }


        /// <summary>
        /// The cap is refreshed before the list checks compare against it.
        /// </summary>
        void Update ()
        {
            CheckCapture ();
            RemoveCowListCow ();
            RemoveCowListPig ();
        }

        void RemoveCowListCow ()
        {
            // The cap check below runs even if pruning has just emptied the list.
            if (cowList.Count > 0)
            {
                for (int i = 0; i < cowList.Count; i++)
                {
                    if (cowList[i] == null)
                        cowList.Remove (cowList[i]);

                }
                CheckListCow ();
            }

        }

        void CheckListCow ()
        {
            // This is an equality test, so a count that goes past the cap without landing on it
            // raises no flags. It runs every frame while the count stays at the cap.
            if (countableCapture == countableCaptureMaxium)
            {
                stopCapture = true;
                spwanCow = true;
                closeDoor = true;
                SaveTotalCapture ();
            }
        }

        void RemoveCowListPig ()
        {
            if (pigList.Count > 0)
            {
                for (int i = 0; i < pigList.Count; i++)
                {
                    if (pigList[i] == null)
                        pigList.Remove (pigList[i]);

                }
                CheckListPig ();
            }

        }

        void CheckListPig ()
        {
            if (countableCapture == countableCaptureMaxium)
            {
                stopCapture = true;
                spwanPig = true;
                closeDoor = true;
                SaveTotalCapture ();
            }
        }

        void CheckCapture ()
        {
            if (SaveControl.enableAds == 0)
            {
                // For example, enableAds 0 gives a cap of 14, and any other value gives 8.
                countableCaptureMaxium = 14;
            }
            else
            {
                countableCaptureMaxium = 8;
            }
        }

        void LoadBuy ()
        {

        }

        public void SaveTotalCapture ()
        {
            // The key comes from nameof, so renaming the field changes the stored key.
            PlayerPrefs.SetInt (nameof (countableCapture), countableCapture);
            PlayerPrefs.Save ();
        }

        private void OnApplicationPause (bool pause)
        {
            // Only the pausing transition saves; resuming does nothing.
            if (pause)
                SaveTotalCapture ();

        }
    }
}
