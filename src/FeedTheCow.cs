/*
 * A tutorial feeding spot that counts how often the player enters it, keeps the count in
 * PlayerPrefs and shows a food visual. Awake reads the tutorial save: a negative value turns the
 * spot off, and zero shows the visual's renderer and the arrow. Each Player entry adds one to the
 * count and saves it. Exactly one sets the static notFood and hides the arrow; exactly three plays
 * the sound and raises OnSaveTutorial. While the player is inside, the spot holds
 * CameraController.Instance.stopTarget if it was free.
 */
using UnityEngine;
using DG.Tweening;
using System;

namespace FarmMerge{
    public class FeedTheCow : MonoBehaviour
    {
        public static Action OnSaveTutorial;

        public static Action OnDesativeFood;
        
        [SerializeField]
        private GameObject visualObject;

        [SerializeField]
        private GameObject arrow;

        private bool stopTarget;

        public static bool notFood;

        private int stopTutorialMilk;

        [SerializeField]
        private AudioSource audioSource;

        private int countable;
        
        private void Awake() {
        
            // GetInt returns 0 for a missing key, so a first run counts as zero and shows the
            // arrow.
            stopTutorialMilk = PlayerPrefs.GetInt(Constants.serializedSaveTutorial);
            
            if(stopTutorialMilk >= 0){

                if(stopTutorialMilk == 0){
                    visualObject.GetComponent<Renderer>().enabled = true;

                    arrow.SetActive(true);           
                }
               
            }else{

                visualObject.SetActive(false);

                gameObject.SetActive(false);

            }

            // A first run writes 0, and countable keeps its default of 0.
            if(PlayerPrefs.HasKey(Constants.serializedFeedCow)){
                countable = PlayerPrefs.GetInt(Constants.serializedFeedCow);
            }else{
                PlayerPrefs.SetInt(Constants.serializedFeedCow, 0);
            }

        }
        
        private void OnTriggerEnter(Collider other) {

            if(stopTutorialMilk >= 0){

                if(other.gameObject.CompareTag("Player")){

                    // Takes the camera flag only when it is free, and records in the local
                    // stopTarget that this spot took it.
                    if(!CameraController.Instance.stopTarget){
                    
                        CameraController.Instance.stopTarget = true;

                        stopTarget = true;
                    } 

                    StartCoroutine(CameraController.Instance.gm.ObjectActive(visualObject, 1.5f, true));

                    // For example, a saved 2 becomes 3 here, is saved at once and reaches the
                    // sound branch. Later entries go past 3, so each branch fires at one count
                    // only.
                    countable = countable + 1; 
                    
                    SaveCountable();    

                   if(countable == 1){

                        notFood = true;

                        StartCoroutine(CameraController.Instance.gm.ObjectActive(visualObject, 2f, true));

                        arrow.SetActive(false);

                   }

                   if(countable == 3){

                        if(!audioSource.isPlaying)
                            audioSource.Play();
                        
                        OnSaveTutorial?.Invoke();
                    }
                }else{

                    // Any other collider hides the visual and releases the camera flag if this
                    // spot holds it.
                    visualObject.SetActive(false);

                    if(stopTarget){
                        CameraController.Instance.stopTarget = false;
                    }
                }
            }
        }

        private void OnTriggerExit(Collider other) {
            
            if(other.gameObject.CompareTag("Player")){

                // From the third entry on, leaving keeps the visual and the camera flag. Below
                // that, notFood is cleared after 3 seconds.
                if(countable <= 2){

                    visualObject.SetActive(false);

                    Invoke(nameof(DesativeFood), 3f);

                    // Only the spot that took the camera's stopTarget releases it.
                    if(stopTarget){
                        CameraController.Instance.stopTarget = false;
                        stopTarget = false;
                    }
                
                }
            }
        }

        private void SaveCountable(){
            
            PlayerPrefs.SetInt(Constants.serializedFeedCow, countable);

        }

        private void Save(){
        }

        private void Load(){
        }


        private void DesativeFood(){
            if(notFood){
                notFood = false;
            }
        }

        private void OnDestroy() {
            FeedTheCow.OnSaveTutorial = null;

            FeedTheCow.OnDesativeFood = null;
        }

    }

}
