/*
 * Tracks milk items and guides the player to them with the arrow object, working through a
 * collector whose list already holds items when it wakes. Awake on that collector claims Instance
 * if it is free, prunes the list, saves its count and loads it back into numberMilk. Each frame
 * Update refreshes the list, chooses a target and sets the static ativeCollect that CollectBacon
 * reads. In some scenes it also shows a tutorial arrow once the item count matches. Grab triggers
 * enable or disable the component on every item, LerpMilk removes collected items from Instance's
 * list, and OnDestroy clears the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public class CollectMilk : MonoBehaviour
    {
        public static CollectMilk Instance;
        public static Action OnSaveTutorial;
        /// <summary>
        /// Set true by Update; while it is true, CollectBacon.LerpMilk places no bacon arrow.
        /// </summary>
        public static bool ativeCollect;
        [SerializeField] GameManager gm;
        [SerializeField] private GameObject arrowMilk;
        [HideInInspector] public List<GameObject> milkObject = new List<GameObject>();
        /// <summary>
        /// Static, so every CollectMilk shares one value: the scene arrows need 0, held items need
        /// 1, and 6 blocks the nearest-item arrow.
        /// </summary>
        public static int stopArrowMilk;
        private int numberMilk;
        Transform player;
        private bool stopCountable;

        #region unity methods
        void Awake()
        {
            // Only the collector, the instance that holds the milk list, sets up the singleton and
            // the saved count.
            if (milkObject.Count > 0)
            {
                if (Instance == null)
                {
                    Instance = this;
                }
                else
                {
                    // Destroy takes effect at the end of the frame, so this duplicate still
                    // finishes Awake.
                    Destroy(gameObject);
                }

                milkObject.RemoveAll(item => item == null);

                // Both branches store the current count and Load reads the same value back. A list
                // of 3 leaves numberMilk at 3, and CheckList then resets it from the list on its
                // first frame.
                if (!PlayerPrefs.HasKey("CollectMilk"))
                {
                    PlayerPrefs.SetInt("CollectMilk", milkObject.Count);

                    Load();
                }
                else
                {

                    PlayerPrefs.SetInt("CollectMilk", milkObject.Count);
                    Load();
                }
            }
        }

        private void Update()
        {
            try
            {
                // Any exception, such as an unassigned gm, is caught below and skips the rest of
                // this frame's work.
                player = gm.player.transform;
                CheckList();
                LerpMilk();

                ativeCollect = true;

                foreach (GameObject liters in milkObject)
                {
                    // As for bacon: held while stopArrowMilk is 1, else left to the grab zone.
                    if (stopArrowMilk == 1)
                    {
                        liters.GetComponent<TapToMerge>().fall = false;
                    }
                }

                #region specificscenes

                // Per-scene tutorial arrow, refreshed every frame while stopArrowMilk is 0 and the
                // list holds the exact count named for that scene: 3 in scene 7, 4 in scene 8, and
                // 5 in scenes 5, 10 and 11. Collecting an item changes the count and ends the
                // refresh. The name MilkArrow lets LerpMilk hide the arrow later.
                if (SceneChange.actualScene == "7" && stopArrowMilk == 0 && milkObject.Count != 0)
                {
                    if (milkObject.Count == 3)
                    {
                        arrowMilk.gameObject.SetActive(true);
                        ArrowManager.Instance.DestinyArrow(milkObject[1].transform.position, 1);
                        arrowMilk.name = "MilkArrow";
                    }
                }
                if (SceneChange.actualScene == "8" && stopArrowMilk == 0 && milkObject.Count != 0)
                {
                    if (milkObject.Count == 4)
                    {

                        arrowMilk.gameObject.SetActive(true);
                        // The int overload of Range excludes its maximum, giving an index from 0
                        // to Count minus 1. It is drawn again every frame, so the target can
                        // change between frames.
                        int random = UnityEngine.Random.Range(0, milkObject.Count);
                        ArrowManager.Instance.DestinyArrow(milkObject[random].transform.position, 1);
                        arrowMilk.name = "MilkArrow";
                    }
                }
                if (SceneChange.actualScene == "5" && stopArrowMilk == 0 && milkObject.Count != 0)
                {
                    if (milkObject.Count == 5)
                    {

                        arrowMilk.gameObject.SetActive(true);
                        int random = UnityEngine.Random.Range(0, milkObject.Count);
                        ArrowManager.Instance.DestinyArrow(milkObject[random].transform.position, 1);
                        arrowMilk.name = "MilkArrow";
                    }
                }
                if (SceneChange.actualScene == "10" && stopArrowMilk == 0 && milkObject.Count != 0)
                {
                    if (milkObject.Count == 5)
                    {
                        arrowMilk.gameObject.SetActive(true);
                        ArrowManager.Instance.DestinyArrow(milkObject[1].transform.position, 1);
                        arrowMilk.name = "MilkArrow";
                    }
                }
                if (SceneChange.actualScene == "11" && stopArrowMilk == 0 && milkObject.Count != 0)
                {
                    if (milkObject.Count == 5)
                    {
                        arrowMilk.gameObject.SetActive(true);
                        ArrowManager.Instance.DestinyArrow(milkObject[1].transform.position, 1);
                        arrowMilk.name = "MilkArrow";
                    }
                }

                #endregion
            }
            catch
            {

            }
        }

        /// <summary>
        /// Chooses a target in one of two ways. Once CollectBacon has set its flag, the last item
        /// in list order that has no LerpMilk or LerpBacon component and is not carried wins, with
        /// no distance check: for A carried, then B and C free, C is chosen. Otherwise the item
        /// without LerpMilk that is nearest the player wins.
        /// </summary>
        private void LerpMilk()
        {
            GameObject closesMilk = null;
            float closestDistance = Mathf.Infinity;
            if (CollectBacon.ativeCollect)
                foreach (GameObject milk in milkObject)
                {

                    if (!milk.GetComponent<LerpMilk>() && !milk.GetComponent<LerpBacon>() && !milk.GetComponent<TapToMerge>().active)
                    {
                        closesMilk = milk;
                    }
                }
            else
            {
                foreach (GameObject milk in milkObject)
                {
                    if (!milk.GetComponent<LerpMilk>())
                    {
                        float distance = Vector3.Distance(player.transform.position, milk.transform.position);
                        if (distance < closestDistance)
                        {
                            closestDistance = distance;
                            closesMilk = milk;
                        }

                    }

                }
            }



            // The carried and LerpMilk checks are repeated here because the distance search does
            // not filter on carried items.
            if (closesMilk != null && !arrowMilk.gameObject.activeSelf && !closesMilk.GetComponent<LerpMilk>() && !closesMilk.GetComponent<TapToMerge>().active && stopArrowMilk != 6)
            {
                if (!closesMilk.GetComponent<TapToMerge>().outCorral)
                {
                    closesMilk.GetComponent<TapToMerge>().fall = true;
                    closesMilk.GetComponent<CollectMilk>().enabled = true;
                    ArrowManager.Instance.DestinyArrow(closesMilk.transform.position, 1);
                    Debug.LogWarning("Brother");
                }

            }
            else if (closesMilk == null && arrowMilk.gameObject.activeSelf && arrowMilk.name == "MilkArrow")
            {
                // With no candidate left, an arrow that the scene blocks showed and named
                // MilkArrow is switched off and offArrow is set.
                ArrowManager.Instance.offArrow = true;
                arrowMilk.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same count tracking as in CollectBacon: a changed count clears stopCountable, and the
        /// next frame stores the new count.
        /// </summary>
        private void CheckList()
        {
            milkObject.RemoveAll(item => item == null);

            if (!stopCountable)
            {
                numberMilk = milkObject.Count;
                stopCountable = true;
            }
            else
            {
                if (numberMilk != milkObject.Count)
                {
                    stopCountable = false;
                }
            }
        }

        private void OnTriggerEnter(Collider other)
        {

            if (other.CompareTag("Grab"))
            {
                // Every item is released to fall and has its component enabled; while the arrow
                // object is hidden, the arrow call runs once per item.
                foreach (GameObject milk in milkObject)
                {
                    milk.GetComponent<TapToMerge>().fall = true;
                    milk.GetComponent<CollectMilk>().enabled = true;
                    if (!arrowMilk.gameObject.activeSelf)
                    {

                        ArrowManager.Instance.DestinyArrow(milk.transform.position, 1);
                        ArrowManager.Instance.offArrow = false;
                    }



                }

            }
        }

        private void Save()
        { }

        private void Load()
        {
            numberMilk = PlayerPrefs.GetInt("CollectMilk");
        }


        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag("Grab"))
            {
                // Unlike the bacon collector, this resets every item, carried or not.
                foreach (GameObject milk in milkObject)
                {
                    milk.GetComponent<TapToMerge>().fall = false;
                    milk.GetComponent<CollectMilk>().enabled = false;
                    ArrowManager.Instance.offArrow = true;
                }

            }
        }

        void OnDestroy()
        {
            // When this is Instance, clearing here also empties the list that LerpMilk components
            // remove themselves from.
            milkObject.Clear();
        }
        #endregion
    }
}
