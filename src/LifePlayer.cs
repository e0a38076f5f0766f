/*
 * Holds the player's health and turns it into a game-over flag. Contact with an "enemy" trigger
 * hides the enemy, plays the hit particles, fires the attack animation event and calls
 * StartDemage. From then on, DemagePlayer subtracts valueDemage every frame, and RemoveLife clamps
 * life at zero and sets gameOver.
 */
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
    public partial class LifePlayer : MonoBehaviour
    {
        public static LifePlayer Instance;
        [SerializeField] private Transform positionSpwan;
        public float valueLife;
        [SerializeField] private float valueDemage;
        [HideInInspector] public bool gameOver;
        /// <summary>
        /// Nothing here clears this flag, so after the first hit damage repeats every frame.
        /// </summary>
        private bool removeLife;
        [HideInInspector] public float life;
        [SerializeField] private ParticleSystem particleHit;

        private void Awake ()
        {
            Instance = this;
        }

        void Start ()
        {
            life = valueLife;
        }

        void Update ()
        {
            // The clamp runs before this frame's damage, so life can sit below zero until the next
            // frame's check.
            RemoveLife ();
            DemagePlayer ();
        }

        void RemoveLife ()
        {
            if (life <= 0)
            {
                life = 0;
                gameOver = true;
            }
        }

        void DemagePlayer ()
        {
            if (removeLife)
            {
                if (GameController.Instance.tutorial)
                {
                    // In the tutorial, damage applies only while tutorialLife is false.
                    if (!GameController.Instance.tutorialLife)
                        life -= valueDemage;
                }
                else
                {
                    life -= valueDemage;

                }
            }
        }

        public void StartDemage ()
        {
            removeLife = true;
            // After 0.3 seconds, this activates the controller's camera object and sets its
            // Cinemachine priority to 315.
            StartCoroutine (DeleyCam ());
        }

        IEnumerator DeleyCam ()
        {
            yield return new WaitForSeconds (0.3f);
            CameraController.Instance.cam.SetActive (true);
            CameraController.Instance.cinemachine.Priority = 315;
        }

        private void OnTriggerStay (Collider other)
        {
            if (other.CompareTag ("enemy"))
            {
                // The enemy is deactivated, so later stay events for it stop.
                other.gameObject.SetActive (false);
                StartDemage ();
                particleHit.Play ();
                PlayerAnimations.OnAttackPlayer?.Invoke ();
            }
        }
    }
}
