/*
 * Declares a Unity component with navigation fields (a NavMeshAgent, a player Transform, a
 * waypoint array and its index), life and damage values with a life-bar object, attack timing
 * fields, and hit and death particle systems. Unity invokes the lifecycle hooks, the trigger hook
 * and OnDestroy itself.
 */
using UnityEngine;
using UnityEngine.AI;
namespace FarmMerge
{
    public class EnemyController : MonoBehaviour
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

        private void LifeEnemy()
        {
        }

        private void DemageEnemy()
        {
        }

        private void Move()
        {
        }

        /// <summary>
        /// Unity calls this on every physics step while another collider stays inside this object's
        /// trigger, not just once when it enters.
        /// </summary>
        private void OnTriggerStay(Collider other)
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Static, so a single value is shared by every instance; with several of these components
        /// in a scene it refers to at most one of them.
        /// </summary>
        public static EnemyController Instance;

        public enum MoveMent
        {
            Lurking
        }

        public MoveMent moveMent;

        /// <summary>
        /// This field is neither public nor marked SerializeField, so Unity does not serialize it
        /// and it cannot be set in the Inspector.
        /// </summary>
        [Header("Navigation")]
        private NavMeshAgent agent;

        private Transform player;

        private float valueSpeed;

        [Header("References")]
        [SerializeField]
        private GameObject pointLifeBar;

        [SerializeField]
        private float valueLifeMaximum;

        [SerializeField]
        private float valueDemage;

        /// <summary>
        /// Public fields are serialized by Unity, and this attribute only hides the field from the
        /// Inspector.
        /// </summary>
        [HideInInspector]
        public float life;

        private int pathIndice;

        private Transform pathDad;

        private Transform[] paths;

        [Header("Child Prefab")]
        [SerializeField]
        private Animator animChild;

        private float distanceAttack;

        private float nextAttack;

        [SerializeField]
        private float fireAttack;

        [SerializeField]
        private ParticleSystem particleHitEnemy;

        [SerializeField]
        private ParticleSystem particleDead;
    }
}
