/*
 * Drives the player's Animator and plantation props from static events that other scripts invoke.
 * Start subscribes each event to one handler and OnDestroy removes them. The cut, water and seed
 * handlers step through ObjectPlantation: cut shows prop 0, water swaps 0 for 1, seed swaps 1 for
 * 2, and DesativeObject hides 2. Outside the tutorial, those three handlers pick a spawn
 * Transform, set GameController.statusLevel, start the newLoading.LoadingLevelHack coroutine and
 * play a selection haptic. AttackPlayer sets the level status and starts loading without choosing
 * a spawn.
 */
using Lofelt.NiceVibrations;
using System;
using UnityEngine;

namespace FarmMerge
{
    public class PlayerAnimations : MonoBehaviour
    {
        [SerializeField] private Animator anim;
        /// <summary>
        /// The handlers index 0 to 2, so this array needs at least three entries.
        /// </summary>
        [SerializeField] GameObject[] ObjectPlantation;
        [Header ("Sound Player")]
        [SerializeField] private AudioSource audioSource;
        [SerializeField] private AudioClip seedsSound;
        [SerializeField] private AudioClip waterSound;
        [SerializeField] private AudioClip cutSound;
        /// <summary>
        /// These events are static, so every live PlayerAnimations instance that has run Start
        /// responds to each invocation.
        /// </summary>
        public static Action OnRunPlayer;
        public static Action OnStopRunPlayer;
        public static Action OnCutPlants;
        public static Action OnWaterPlants;
        public static Action OnSeedPlant;
        public static Action OnDesativeObject;
        public static Action OnAttackPlayer;
        public static Action OnDeadPlayer;

        private void Start ()
        {
            // Subscription happens in Start, so invocations before this component's Start reach
            // none of these handlers.
            OnRunPlayer += RunPlayer;
            OnStopRunPlayer += StopRunPlayer;
            OnCutPlants += CutPlants;
            OnWaterPlants += WaterThePlants;
            OnSeedPlant += SeedsThePlants;
            OnDesativeObject += DesativeObject;
            OnAttackPlayer += AttackPlayer;
            OnDeadPlayer += DeadPlayer;
        }

        void RunPlayer ()
        {
            anim.SetBool ("run", true);
            anim.SetBool ("cut", false);
            anim.SetBool ("seed", false);
            anim.SetBool ("water", false);
        }

        void StopRunPlayer ()
        {
            // Every frame without joystick input reaches this through MovePlayer, so isPlanting is
            // cleared whenever the player stands still.
            PlayerController.isPlanting = false;
            anim.SetBool ("run", false);
            anim.SetBool ("idle", true);
            anim.SetBool ("cut", false);
            anim.SetBool ("seed", false);
            anim.SetBool ("water", false);
        }

        void CutPlants ()
        {
            PlayerController.isPlanting = true;
            anim.SetBool ("cut", true);
            anim.SetBool ("run", false);
            anim.SetBool ("seed", false);
            anim.SetBool ("water", false);
            ObjectPlantation[0].SetActive (true);
            // This clears all four bools, including the one just set, and resets isPlanting. On
            // return only "idle" is set and isPlanting is false, and the same holds for the water
            // and seed handlers.
            StopRunPlayer ();
            // DesativeObject clears this flag again.
            PlayerAttack.Instance.checkSpwanEnemys = true;
            if (!PlayerController.Instance.tutorial)
            {
                // Cut uses positionMergeCut with status 3, water uses positionMergeSeed with 3,
                // and seed uses positionMergeWater with 1.
                GameManager.Instance.newLoading.positionSpwan = PlayerController.Instance.positionMergeCut;
                GameController.Instance.statusLevel = 3;
                // The coroutine runs on this component, so disabling or destroying it stops the
                // loading sequence.
                StartCoroutine (GameManager.Instance.newLoading.LoadingLevelHack ());
                HapticPatterns.PlayPreset (HapticPatterns.PresetType.Selection);

            }
        }

        void WaterThePlants ()
        {
            PlayerController.isPlanting = true;
            anim.SetBool ("water", true);
            anim.SetBool ("cut", false);
            anim.SetBool ("seed", false);
            anim.SetBool ("run", false);
            ObjectPlantation[0].SetActive (false);
            ObjectPlantation[1].SetActive (true);
            StopRunPlayer ();
            if (!PlayerController.Instance.tutorial)
            {
                GameManager.Instance.newLoading.positionSpwan = PlayerController.Instance.positionMergeSeed;
                GameController.Instance.statusLevel = 3;
                StartCoroutine (GameManager.Instance.newLoading.LoadingLevelHack ());
                HapticPatterns.PlayPreset (HapticPatterns.PresetType.Selection);

            }
        }

        void SeedsThePlants ()
        {
            PlayerController.isPlanting = true;
            anim.SetBool ("seed", true);
            anim.SetBool ("run", false);
            anim.SetBool ("cut", false);
            anim.SetBool ("water", false);
            ObjectPlantation[1].SetActive (false);
            ObjectPlantation[2].SetActive (true);
            StopRunPlayer ();
            if (!PlayerController.Instance.tutorial)
            {
                GameManager.Instance.newLoading.positionSpwan = PlayerController.Instance.positionMergeWater;
                GameController.Instance.statusLevel = 1;
                StartCoroutine (GameManager.Instance.newLoading.LoadingLevelHack ());
                HapticPatterns.PlayPreset (HapticPatterns.PresetType.Selection);

            }
        }

        void DesativeObject ()
        {
            PlayerController.isPlanting = false;
            ObjectPlantation[2].SetActive (false);
            // This ends the sequence begun by CutPlants by hiding the last prop and stopping the
            // enemy spawn check.
            PlayerAttack.Instance.checkSpwanEnemys = false;
        }

        void AttackPlayer ()
        {
            PlayerController.isPlanting = false;
            // A trigger is used here, so each contact reported by LifePlayer plays the animation
            // once.
            anim.SetTrigger ("attack");
            if (!PlayerController.Instance.tutorial)
            {
                GameController.Instance.statusLevel = 1;
                // newLoading.positionSpwan is not set here, so loading uses whichever spawn was
                // last assigned.
                StartCoroutine (GameManager.Instance.newLoading.LoadingLevelHack ());
            }
        }

        void DeadPlayer ()
        {
            anim.SetTrigger ("dead");
        }

        private void OnDestroy ()
        {
            // Removing handlers keeps the static delegates from calling into a destroyed
            // component.
            OnRunPlayer -= RunPlayer;
            OnStopRunPlayer -= StopRunPlayer;
            OnCutPlants -= CutPlants;
            OnWaterPlants -= WaterThePlants;
            OnSeedPlant -= SeedsThePlants;
            OnDesativeObject -= DesativeObject;
            OnAttackPlayer -= AttackPlayer;
            OnDeadPlayer -= DeadPlayer;
        }
    }
}
