/*
 * Publishes itself as the static Instance in Awake, so other scripts can use it from their Start,
 * and holds icon references plus a static index and message flags for other code.
 */
using UnityEngine;
using TMPro;

namespace FarmMerge
{
    public class PlayerEmptySeed : MonoBehaviour
    {

        private Camera cam;
        public static PlayerEmptySeed Instance;

        public GameObject iconUI;
        public GameObject[] iconUIFeedAnimal;
        /// <summary>
        /// These statics belong to the class rather than to the object, so they are shared and keep
        /// their values after the object is gone.
        /// </summary>
        public static int index;
        public static bool startMenssager;
        public static bool startMenssagerFeedAnimal;


        private void Awake()
        {
            Instance = this;
        }
        void Start()
        {
        }

        void Update()
        {
        }

        private void TargetUi()
        {
        }

    }
}
