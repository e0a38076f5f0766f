/*
 * Declares a Unity component that holds a NavMeshAgent, an Animator and a TextMeshPro label,
 * Transforms for trough, food and idle positions, a list of point objects, and plantation slot
 * arrays. Public counters for food, plantation and water sit beside several private flags. Unity
 * calls Awake, Start and Update, and fires the trigger methods as colliders enter and leave. A
 * coroutine is started and stopped by name through StartCorout and StopHelper.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using TMPro;
using System.Collections;
namespace FarmMerge
{
    public class HelperAreaPig : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        private void Patrol()
        {
        }

        private IEnumerator ReturnWork()
        {
            return null;
        }

        public void StopAnim()
        {
        }

        /// <summary>
        /// Starts ReturnWork by name, so StopHelper can stop it by name.
        /// </summary>
        public void StartCorout()
        {
            StartCoroutine(nameof(ReturnWork));
        }

        public void StopHelper()
        {
            // The string form of StopCoroutine stops every coroutine with that method name that
            // was started by name on this component.
            StopCoroutine(nameof(ReturnWork));
        }

        private void OnTriggerEnter(Collider other)
        {
        }

        private void OnTriggerExit(Collider other)
        {
        }

        /// <summary>
        /// Static, so all instances share one value and it can name only one of these components at
        /// a time.
        /// </summary>
        public static HelperAreaPig Instance;

        public GameManager gm;

        public int helperLevel;

        [SerializeField]
        private List<GameObject> points;

        [SerializeField]
        private GameObject[] ObjectPlantation;

        private GameObject[] numberSlotsFree;

        [SerializeField]
        private NavMeshAgent agent;

        [SerializeField]
        private UIHelper UIHelper;

        [SerializeField]
        private IconSeed iconSeed;

        [SerializeField]
        private Transform positionTrough;

        [SerializeField]
        private Transform postionFood;

        [SerializeField]
        private Transform positionIdle;

        [SerializeField]
        private TextMeshProUGUI countableText;

        [SerializeField]
        private Animator anim;

        /// <summary>
        /// Public, so Unity serializes it and other classes can read or write it, but it is hidden
        /// in the Inspector.
        /// </summary>
        [HideInInspector]
        public int saveSeeds;

        public int countableFood;

        public int countablePlantation;

        public int countableWater;

        public float restTime;

        private float timeText;

        /// <summary>
        /// Private but serialized, so its value comes from the Inspector.
        /// </summary>
        [SerializeField]
        private int target;

        private bool stopLoop;

        public bool checkLoop;

        private bool stopCorontine;

        private bool checkSeed;

        private bool checkSeeds;

        private bool barFull;

        private bool startTime;
    }
}
