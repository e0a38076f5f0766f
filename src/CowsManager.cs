/*
 * Tracks cows through a milk object reference, spawn points, counts of spawned and collected cows,
 * feeding timers and a hunger flag. It exposes a static OnCowsCollect hook and a static Istance
 * handle.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public class CowsManager : MonoBehaviour
    {
        public static System.Action OnCowsCollect;
        public static CowsManager Istance;
        [SerializeField] private GameObject objectMilk;
        [SerializeField] private Transform[] posiitonSpwan;
        /// <summary>
        /// Because the list is static, every CowsManager shares it and it keeps its contents until
        /// cleared. HideInInspector does nothing here, since Unity does not serialize static
        /// fields.
        /// </summary>
        [HideInInspector] public static List<GameObject> cowsCaptured = new List<GameObject>();
        [HideInInspector] public int numberSpwan ;
        [HideInInspector] public int numberCowsCollect;
        [SerializeField]private float fireMilk;
        public float timeFeed;
        public float saveFeed;
        [HideInInspector]public bool cowIsHungry;    //Check if cows are hungry 
        /// <summary>
        /// This field is private and not serialized, so it starts at 0 each time the component is
        /// created.
        /// </summary>
        private float nextMilk;
        /// <summary>
        /// The field is public but hidden from the editor, so only code sets it; it starts false.
        /// </summary>
        [HideInInspector] public bool stopTutorialCows = false;

        private void Awake() 
        {
            
        }

        private void Start() 
        {
            
        }

        private void Update() 
        {
            
        }
        
        private void TutorialCows()
        {
            
        }
        private void FeedCow()
        {

        }

        private void SpwanMilk()
        {
            
        }
        private void CowsCollect()
        {
            
        }
        void OnDestroy()
        {
        }
    }
}
