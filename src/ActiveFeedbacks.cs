/*
 * Shows a plate sprite while a feed item with a matching tag is inside this trigger, and hides it
 * when such an item leaves. Each tag maps to a fixed slot: Cormorant 3, Baucau 0, Color 2, Arancia
 * 1. So spritesPlate needs at least four entries.
 */
using UnityEngine;

namespace FarmMerge{
    public class ActiveFeedbacks : MonoBehaviour
    {
        public GameManager gm;

        [SerializeField]
        private GameObject[] spritesPlate;

        /// <summary>
        /// Only the first matching tag is handled. A sprite already active in the hierarchy is left
        /// as it is.
        /// </summary>
        private void OnTriggerEnter(Collider other) {

            if(other.gameObject.CompareTag("itemFeedCormorant") && !spritesPlate[3].gameObject.activeInHierarchy){

                spritesPlate[3].SetActive(true);

            }else if(other.gameObject.CompareTag("itemFeedBaucau") && !spritesPlate[0].gameObject.activeInHierarchy){

                spritesPlate[0].SetActive(true);
            
            }else if(other.gameObject.CompareTag("itemFeedColor") && !spritesPlate[2].gameObject.activeInHierarchy){

                spritesPlate[2].SetActive(true);

            }else if(other.gameObject.CompareTag("itemFeedArancia") && !spritesPlate[1].gameObject.activeInHierarchy){
                spritesPlate[1].SetActive(true);   
            }

        }

        /// <summary>
        /// Exit turns the mapped slot off without checking its current state.
        /// </summary>
        private void OnTriggerExit(Collider other) {

            if(other.gameObject.CompareTag("itemFeedCormorant")){

                spritesPlate[3].SetActive(false);

            }else if(other.gameObject.CompareTag("itemFeedBaucau")){

                spritesPlate[0].SetActive(false);
            
            }else if(other.gameObject.CompareTag("itemFeedColor")){

                spritesPlate[2].SetActive(false);

            }else if(other.gameObject.CompareTag("itemFeedArancia")){
                spritesPlate[1].SetActive(false);   
            }

        }
    }
}
