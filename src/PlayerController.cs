/*
 * Moves the player with a floating joystick and exposes static events to stop and resume movement.
 * Each frame, unless the static noMove is set, MovePlayer sets the rigidbody velocity from
 * joystick input times speed, faces the player along the movement, and fires the run or stop
 * animation event. StopMove zeroes speed and velocity, and PlayMove restores the speed saved in
 * Start unless stopTutorial is set. AudioPlayer plays throttled footsteps or the attack sound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FarmMerge
{
    public partial class PlayerController : MonoBehaviour
    {
        public static Action OnActiveRope;
        public static Action OnDesableRope;
        public static Action OnStopPlayer;
        public static Action OnPlayMove;
        public static Action OnStopInMerge;
        /// <summary>
        /// Assigned in Awake, so scripts reading it in their Start or from event handlers find it
        /// set.
        /// </summary>
        public static PlayerController Instance;
        private Rigidbody rb;
        [Header ("Pos : 0100 - PlayerController")]
        [SerializeField] private FloatingJoystick joystick;
        [SerializeField] private Image[] joysticks;
        public float speed;
        public bool moving;
        private float moveHorizontal;
        private float moveVertical;
        private bool activeRope;
        private bool stopTutorial;
        /// <summary>
        /// Static, so its value is shared by every instance; nothing in this class sets it.
        /// </summary>
        public static bool noMove;
        private float savedSpeed;
        [HideInInspector] public bool startLevel;
        public static bool notChangeSpeed;
        [SerializeField] private GameObject exitButton;
        [Header ("Sound")]
        [SerializeField] private AudioClip walkSound;
        [SerializeField] private AudioSource playerAudio;
        /// <summary>
        /// PlayerAttack.Attack reads this static flag, and PlayerAnimations sets it.
        /// </summary>
        public static bool isPlanting;
        private float stepTime = 0.3f;
        private float nextSound;
        [Header ("Tutorial")]
        public bool tutorial;
        [Header ("Merge Positions")]
        public Transform positionMergeCut;
        public Transform positionMergeSeed;
        public Transform positionMergeWater;

        private void Awake ()
        {
            Instance = this;
        }

        void Start ()
        {
            

            OnActiveRope += ActiveRope;
            OnDesableRope += DisableRope;
            OnStopInMerge += StopInMerge;
            OnStopPlayer += StopMove;
            OnPlayMove += PlayMove;
            rb = GetComponent<Rigidbody> ();
            // Speed is saved once here, so PlayMove and PauseMove restore this value and discard
            // any later change to speed.
            savedSpeed = speed;


        }
        void Update ()
        {
            if (!PlayerController.noMove)
                MovePlayer ();
        }

        void MovePlayer ()
        {
            moveHorizontal = joystick.Horizontal;
            moveVertical = joystick.Vertical;
            Vector3 movement = new Vector3 (moveHorizontal, 0.0f, moveVertical);
            // The y component is always zero, so vertical velocity is overwritten each frame;
            // input (0.6, 0.8) with speed 5 gives (3, 0, 4).
            rb.velocity = movement * speed;
            // The 0.1 dead zone also keeps LookRotation from receiving a zero vector.
            moving = (movement.magnitude > 0.1f);

            if (moving)
            {
                transform.rotation = Quaternion.LookRotation (movement);
                
                // This fires every moving frame; AudioPlayer throttles the footsteps.
                Instance.AudioPlayer (1);
                PlayerAnimations.OnRunPlayer?.Invoke ();
            }
            else
            {
                PlayerAnimations.OnStopRunPlayer?.Invoke ();
            }
        }

        void ActiveRope ()
        {
            activeRope = true;
        }

        void DisableRope ()
        {
            activeRope = false;
        }

        void StopInMerge ()
        {
            StopMove ();
        }

        void StopMove ()
        {
            // MovePlayer keeps running, so with speed zero the player stays still but still turns
            // to follow the joystick.
            speed = 0;
            rb.velocity = Vector3.zero;
        }

        IEnumerator PauseMove ()
        {
            // After 0.5 seconds this clears stopTutorial and restores the saved speed.
            yield return new WaitForSeconds (0.5f);
            stopTutorial = false;
            speed = savedSpeed;
        }

        public void PlayMove ()
        {
            // While stopTutorial is true the call is ignored, and speed stays as it was.
            if (stopTutorial)
                return;

            speed = savedSpeed;
        }

        /// <summary>
        /// 1: the walk step, at most once every stepTime seconds; 0: the attack sound of
        /// playerAudio.
        /// </summary>
        public void AudioPlayer (int type)
        {
            if (type == 1)
            {
                // With stepTime 0.3, a step at t=2.0 blocks further steps until t=2.3.
                if (Time.time >= nextSound)
                {
                    nextSound = Time.time + stepTime;
                    playerAudio.PlayOneShot (walkSound);
                }
            }
            else if (type == 0)
            {
                playerAudio.Play ();
            }
        }

        private void OnDestroy ()
        {
            // Removing handlers keeps the static delegates from calling into a destroyed
            // controller.
            OnActiveRope -= ActiveRope;
            OnDesableRope -= DisableRope;
            OnStopInMerge -= StopInMerge;
            OnStopPlayer -= StopMove;
            OnPlayMove -= PlayMove;
        }
    }
}
