/*
 * Declares a Unity component holding a HelperController, a HelperAreaPig and a NavMeshAgent
 * reference, a public upgrade count, a serialized float and two private flags. Unity calls Awake
 * when the component loads and Update once per frame.
 */
using UnityEngine;
using UnityEngine.AI;
namespace FarmMerge
{
    public class AtiveUpgrades : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void Update()
        {
        }

        public void SaveNumberUpgrade()
        {
        }

        private void LoadBuy()
        {
        }

        private void ChageVelocity()
        {
        }

        private void RestTime()
        {
        }

        public int numberUPgrades;

        /// <summary>
        /// Private but serialized, so this reference is assigned in the Inspector rather than by
        /// other classes.
        /// </summary>
        [SerializeField]
        private HelperController hc;

        [SerializeField]
        private HelperAreaPig hp;

        [SerializeField]
        private NavMeshAgent agent;

        [SerializeField]
        private float valueRestTime;

        [SerializeField]
        private bool isHelperAreaPig;

        private bool stopChangeVelocity;

        private bool stopChangeRestTime;
    }
}
