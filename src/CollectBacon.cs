/*
 * Tracks bacon items and points the guide arrow at the nearest free one. The work is done by a
 * collector whose list already holds items when it wakes. Awake on that collector claims Instance
 * if it is free, drops destroyed entries and saves the count. Every frame Update refreshes the
 * list, picks a target and sets the static ativeCollect flag that CollectMilk reads. The Grab
 * trigger handlers enable or disable the same component on each item, and LerpBacon removes
 * collected items from Instance's list. Any exception inside Update, such as an unassigned gm, is
 * caught and ends that frame's work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace FarmMerge
{
    public class CollectBacon : MonoBehaviour
    {
        public static bool ativeCollect;
        public static CollectBacon Instance;
        public GameManager gm;
        [HideInInspector] public List<GameObject> baconObject = new List<GameObject>();

        private Transform player;
        [SerializeField] private GameObject arrowMilk;
        private int stopArrowMilk;
        private int numberBacon;
        private bool stopCountable;

        #region unity methods

        void Awake()
        {
            // Only the collector, the instance that holds the bacon list, sets up the singleton.
            if (baconObject.Count > 0)
            {
                if (Instance == null)
                {
                    Instance = this;
                }
                else
                {
                    // Destroy takes effect at the end of the frame, so the rest of Awake still
                    // runs on this duplicate.
                    Destroy(gameObject);
                }

                // Unity makes destroyed objects compare equal to null, so those entries are pruned
                // before counting.
                baconObject.RemoveAll(item => item == null);

                // Both branches store the pruned count: with four entries and one destroyed, the
                // key holds 3.
                if (!PlayerPrefs.HasKey("CollectBacon"))
                {
                    PlayerPrefs.SetInt("CollectBacon", baconObject.Count);
                }
                else
                {

                    PlayerPrefs.SetInt("CollectBacon", baconObject.Count);

                }

            }

        }

        private void Update()
        {
            try
            {
                player = gm.player.transform;
                CheckList();
                LerpMilk();
                ativeCollect = true;

                foreach (GameObject bacon in baconObject)
                {
                    // Items are held from falling while stopArrowMilk is 1; otherwise the grab zone
                    // and the arrow set fall, and leaving the zone keeps it off.
                    if (stopArrowMilk == 1)
                    {
                        bacon.GetComponent<TapToMerge>().fall = false;
                    }
                }
              
            }
            catch
            {

            }
        }

        /// <summary>
        /// Picks the item closest to the player among those with no LerpMilk or LerpBacon component
        /// that are not being carried; at distances 4 and 2, the second is chosen. The arrow and
        /// fall flag are set only while the arrow object is hidden, stopArrowMilk is not 6, the
        /// item is inside the corral and CollectMilk's own ativeCollect is false.
        /// </summary>
        private void LerpMilk()
        {
            GameObject closestBacon = null;
            float closestDistance = Mathf.Infinity;
            foreach (GameObject bacon in baconObject)
            {
                if (!bacon.GetComponent<LerpMilk>() && !bacon.GetComponent<LerpBacon>() && !bacon.GetComponent<TapToMerge>().active)
                {
                    float distance = Vector3.Distance(player.transform.position, bacon.transform.position);
                    if (distance < closestDistance)
                    {
                        closestDistance = distance;
                        closestBacon = bacon;
                    }
                }
            }
            if (closestBacon != null && !arrowMilk.gameObject.activeSelf && !closestBacon.GetComponent<LerpMilk>() && !closestBacon.GetComponent<TapToMerge>().active && stopArrowMilk != 6 && !CollectMilk.ativeCollect)
            {
                if (!closestBacon.GetComponent<TapToMerge>().outCorral)
                {
                    closestBacon.GetComponent<TapToMerge>().fall = true;
                    closestBacon.GetComponent<CollectBacon>().enabled = true;
                    ArrowManager.Instance.DestinyArrow(closestBacon.transform.position, 1);
                    Debug.LogWarning("Brother");
                }

            }
        }

        /// <summary>
        /// Prunes destroyed items and tracks the count across frames: with 5 items numberBacon
        /// becomes 5. When the count drops to 4, the next frame clears stopCountable and the frame
        /// after that stores 4.
        /// </summary>
        private void CheckList()
        {
            baconObject.RemoveAll(item => item == null);

            if (!stopCountable)
            {
                numberBacon = baconObject.Count;
                stopCountable = true;
            }
            else
            {
                if (numberBacon != baconObject.Count)
                {
                    stopCountable = false;
                }
            }
        }

        private void OnTriggerEnter(Collider other)
        {

            if (other.CompareTag("Grab"))
            {
                // Every listed item is released to fall and has its component enabled; while the
                // arrow object is hidden, the arrow call runs once per item in list order.
                foreach (GameObject bacon in baconObject)
                {
                    bacon.GetComponent<TapToMerge>().fall = true;
                    bacon.GetComponent<CollectBacon>().enabled = true;
                    if (!arrowMilk.gameObject.activeSelf)
                    {

                        ArrowManager.Instance.DestinyArrow(bacon.transform.position, 1);
                        ArrowManager.Instance.offArrow = false;
                    }

                }

            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag("Grab"))
            {
                foreach (GameObject bacon in baconObject)
                {
                    // Carried items keep their state; offArrow is set as soon as any uncarried
                    // item is found.
                    if (!bacon.GetComponent<TapToMerge>().active)
                    {
                        bacon.GetComponent<TapToMerge>().fall = false;
                        bacon.GetComponent<CollectBacon>().enabled = false;
                        ArrowManager.Instance.offArrow = true;
                    }
                }


            }
        }
        #endregion
    }
}
