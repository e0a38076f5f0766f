/*
 * Counts the player's visits to a feeding spot in PlayerPrefs and holds
 * StoreDeliveryController.Instance.stopTarget while the player is inside, if the flag was free. On
 * exactly the third visit it plays the sound and sets the static notFood. It also passes the food
 * visual to GameManager.ObjectActive with 2.4 seconds and false, and the milk with 2.5 seconds and
 * true.
 */
using UnityEngine;
using DG.Tweening;
using System;

namespace FarmMerge{
    public class FeedThePig : MonoBehaviour
    {
        public static Action OnDesativeFood;

        [SerializeField]
        private GameObject visualObject;

        [SerializeField]
        private GameObject visualMilk;

        private bool stopTarget;

        public static bool notFood;

        [SerializeField]
        private AudioSource audioSource;

        private int countable;
        
        void Start()
        {
        
            // A first run writes 0 and leaves the count at its default of 0.
            if(PlayerPrefs.HasKey(Constants.serializedFeedPig)){
                countable = PlayerPrefs.GetInt(Constants.serializedFeedPig);
            }else{
                PlayerPrefs.SetInt(Constants.serializedFeedPig, 0);
            }

        }
        
        private void OnTriggerEnter(Collider other) {
            if(other.gameObject.CompareTag("Player")){
                // Claims the shared flag only if it is free, remembering in the local stopTarget
                // that this spot took it.
                if(!StoreDeliveryController.Instance.stopTarget){
                
                    StoreDeliveryController.Instance.stopTarget = true;

                    stopTarget = true;
                }

                StartCoroutine(StoreDeliveryController.Instance.gm.ObjectActive(visualObject, 1.5f, true));

                countable = countable + 1;
                
                SaveCountable();

                // A saved count of 2 becomes 3 on this entry. Later entries pass 3, so this branch
                // does not repeat.
                if(countable == 3){

                    if(!audioSource.isPlaying)
                        audioSource.Play();

                    notFood = true;

                    StartCoroutine(StoreDeliveryController.Instance.gm.ObjectActive(visualObject, 2.4f, false));

                    StartCoroutine(StoreDeliveryController.Instance.gm.ObjectActive(visualMilk, 2.5f, true));
                    
                }

            }else{

                // Any non-player collider hides the visual and releases the flag when this spot
                // holds it.
                visualObject.SetActive(false);

                if(stopTarget){
                    StoreDeliveryController.Instance.stopTarget = false;
                    
                }
            }
        }

        private void DesativeFood(){
            // Kills earlier tweens with this id so repeated calls do not stack. It then moves the
            // milk to a fixed local position over 0.8 seconds with an OutQuad ease; SetId(this)
            // ties the new tween to that Kill.
            DOTween.Kill(this);

            DOTween.To(()=> visualMilk.transform.localPosition, x=> visualMilk.transform.localPosition = x, new Vector3(-0.059f, 0.5399f, -0.032f), 0.8f)
            .SetEase(Ease.OutQuad)
            .SetId(this);
        }

        private void OnTriggerExit(Collider other) {
            
            if(other.gameObject.CompareTag("Player")){
                
                // Only the spot that set the flag clears it.
                if(stopTarget){
                    StoreDeliveryController.Instance.stopTarget = false;
                    stopTarget = false;
                }

            }
        }

        private void SaveCountable(){
            
            PlayerPrefs.SetInt(Constants.serializedFeedPig, countable);

        }

        private void Load(){
        }

        private void OnDestroy() {
            FeedThePig.OnDesativeFood = null;

        }

    }

}
