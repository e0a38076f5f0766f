/*
 * Declares a Unity component that holds a NavMeshAgent, an Animator, a seed icon and a TextMeshPro
 * label, Transforms for trough, food and idle positions, a list of point objects, and plantation
 * slot arrays. Public counters for food, plantation and water sit beside several private flags.
 * Unity calls Awake, Start and Update, and calls the trigger methods as colliders enter and leave.
 * A coroutine is started and stopped by name through StartCorout and StopHelper.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using TMPro;
using System.Collections;
namespace FarmMerge
{
    public class HelperController : MonoBehaviour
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
            // Stopping by name works only because StartCorout starts the coroutine by the same
            // name; it halts every such run on this component.
            StopCoroutine(nameof(ReturnWork));
        }

        private void OnTriggerEnter(Collider other)
        {
        }

        private void OnTriggerExit(Collider other)
        {
        }

        /// <summary>
        /// Static, so every instance shares this one value and it names only one of these
        /// components.
        /// </summary>
        public static HelperController Instance;

        public GameManager gm;

        public int helperLevel;

        [SerializeField]
        private List<GameObject> points;

        [SerializeField]
        private GameObject[] ObjectPlantation;

        private GameObject[] numberSlotsFree;

        [SerializeField]
        private IconSeed iconSeed;

        [SerializeField]
        private NavMeshAgent agent;

        [SerializeField]
        private UIHelper UIHelper;

        [SerializeField]
        private Transform positionTrough;

        [SerializeField]
        private Transform postionFood;

        [SerializeField]
        private Transform positionIdle;

        [SerializeField]
        private Animator anim;

        [SerializeField]
        private TextMeshProUGUI countableText;

        [HideInInspector]
        public int saveSeeds;

        public int countableFood;

        public int countablePlantation;

        public int countableWater;

        public float restTime;

        private float timeText;

        [SerializeField]
        private int target;

        /// <summary>
        /// Public but hidden: Unity still serializes it and other classes can set it, yet it does
        /// not appear in the Inspector.
        /// </summary>
        [HideInInspector]
        public bool stopLoop;

        public bool checkLoop;

        private bool stopCorontine;

        private bool checkSeed;

        private bool checkSeeds;

        private bool startTime;

        private bool barFull;
    }
}
