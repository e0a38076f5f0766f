/*
 * Each frame, sets a crop's tag, layer and animator flags according to its mode. It also spawns
 * one follower object at a marker and, after StartGrowth, makes the crop grabbable as Food. Sale
 * crops are tagged FoodSale, helper crops switch tags from their animator state, and player crops
 * stay untagged until ReturnTag runs.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace FarmMerge
{
    public partial class SpwanFood : MonoBehaviour
    {
        [SerializeField] private GameObject objectSpwan;
        [SerializeField] private Transform positionSpwan;
        [SerializeField] private Animator anim;
        GameObject spawnedFood;
        /// <summary>
        /// Set by the first SpwanObject call, so only one instance is created.
        /// </summary>
        private bool stopSpwan;
        public bool stopGrowth;
        public bool isPlayer;
        public bool isHelperPlayer;
        public bool isFoodSale;

        private void Update()
        {
            ChangeTagObect();
        }

        private void ChangeTagObect()
        {
            
            if (isFoodSale)
            {
                anim.SetBool("Mature", false);
                anim.SetBool("IsDead", false);
                gameObject.tag = "FoodSale";
                
            }
            else
            {
                if (isHelperPlayer)
                {
                    anim.SetBool("Mature", false);
                    anim.SetBool("IsDead", false);

                    if (anim.GetBool("Grow") && !anim.GetBool("Mature"))
                    {
                        gameObject.layer = LayerMask.NameToLayer("Default");
                        gameObject.tag = "Untagged";
                    }

                    if (anim.GetBool("Mature") && anim.GetBool("Grow"))
                    {
                        gameObject.tag = "Player";
                    }

                }
                else
                {
                    // A player crop stays off the Grab layer until ReturnTag makes it Food.
                    if (isPlayer && !gameObject.CompareTag("Food"))
                    {
                        gameObject.layer = LayerMask.NameToLayer("Default");
                        gameObject.tag = "Untagged";
                    }
                    // Cleared every frame in this branch, so a later StartGrowth call can start
                    // another ReturnTag.
                    stopGrowth = false;
                }
            }
        }

        /// <summary>
        /// The first call instantiates the object untagged on the Default layer and parents it to
        /// this object's parent. Every call, the first included, moves it to the spawn marker.
        /// </summary>
        public void SpwanObject()
        {
            if (!stopSpwan)
            {
                spawnedFood = Instantiate(objectSpwan);
                spawnedFood.tag = "Untagged";
                spawnedFood.layer = LayerMask.NameToLayer("Default");
                stopSpwan = true;
                spawnedFood.transform.SetParent(transform.parent);
            }

            spawnedFood.transform.position = positionSpwan.transform.position;
        }

        #region Events

        public void StartGrowth()
        {
            if (!stopGrowth)
            {
                stopGrowth = true;
                StartCoroutine(ReturnTag());
            }
        }
        /// <summary>
        /// After 3.9 seconds the crop joins the Grab layer with tag Food, which ends the per-frame
        /// untagging for player crops.
        /// </summary>
        IEnumerator ReturnTag()
        {
            yield return new WaitForSeconds(3.9f);
            gameObject.layer = LayerMask.NameToLayer("Grab");
            gameObject.tag = "Food";
        }
        #endregion


    }
}
