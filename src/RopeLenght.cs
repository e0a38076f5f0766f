/*
 * Turns the state of an Obi rope into static events that other scripts subscribe to. Awake
 * publishes Instance and caches the ObiRope and ObiRopeCursor on this object. Update raises a
 * speed event each frame based on the sign of speed. BackRope raises the save event, plays a
 * sound, repeats OnStartRope and raises OnBackRope when the current size equals the maximum.
 * SizeInitial measures the rope after a delay and sets all three sizes to that length, and
 * OnDestroy drops every subscriber.
 */
using Obi;
using System;
using System.Collections;
using UnityEngine;

namespace FarmMerge
{
    public class RopeLenght : MonoBehaviour
    {
        public static RopeLenght Instance;

        /// <summary>
        /// Static, so handlers belong to the class and outlive this component until OnDestroy
        /// clears them.
        /// </summary>
        public static Action OnSpeedPositive;
        public static Action OnSpeedNegative;
        public static Action OnSpeedNull;

        public static Action OnInitialSize;
        public static Action OnStartRope;

        public static Action OnSumRopeSize;
        public static Action OnSubRopeSize;
        public static Action OnSavedRopeSize;
        public static Action OnBackRope;


        #region Serializeds
        public float speed;

        /// <summary>
        /// Hidden in the inspector because Awake fills it from this same GameObject.
        /// </summary>
        [HideInInspector] public ObiRopeCursor cursor;

        [SerializeField] private GameObject myChildren;

        [SerializeField] private float ropeSizeSum;
        [SerializeField] private float ropeSizeMax;
        [SerializeField] private float ropeSizeSave;

        #endregion

        #region Privates

        ObiRope rope;
        #endregion

        private void Awake()
        {
            Instance = this;
            rope = GetComponent<ObiRope>();
            cursor = GetComponent<ObiRopeCursor>();
        }
        void Start()
        {
        }

        private void BackRope()
        {

            // Exact float equality; sizes set together by SizeInitial start out equal, so the
            // check holds until one of them changes.
            if (ropeSizeSum == ropeSizeMax)
            {
                SavedRopeSize();
                AudioManager.Instance.ManagerSfx("RopeScrolling");
                // Raises OnStartRope after 0.1 s and then every 0.1 s, until the invoke is
                // cancelled or this object is destroyed.
                InvokeRepeating(nameof(StartRope), 0.10f, 0.10f);
                OnBackRope?.Invoke();
            }
        }

        IEnumerator SizeInitial()
        {
            // Measures only after 1.8 s, so the length reflects the rope at that point and not at
            // the moment the coroutine starts.
            yield return new WaitForSeconds(1.8f);
            float measuredLength = rope.CalculateLength();
            ropeSizeSum = measuredLength;
            ropeSizeMax = measuredLength;
            // All three sizes start at the measured length, so BackRope's equality check passes
            // until ropeSizeSum changes.
            ropeSizeSave = measuredLength;
            OnInitialSize?.Invoke();
        }

        void Update()
        {
            // Zero raises only OnSpeedNull and returns; positive and negative each raise their own
            // event, so a NaN speed raises none.
            if (speed == 0)
        {
            OnSpeedNull?.Invoke();
        return;
        }

if (speed > 0)
    {

        OnSpeedPositive?.Invoke();
    }

if (speed < 0)
    {

        OnSpeedNegative?.Invoke();
    }
        }

        /// <summary>
        /// Each of these private helpers raises its one event and does nothing else.
        /// </summary>
        private void StartRope()
{
    OnStartRope?.Invoke();
}

private void SavedRopeSize()
{
    OnSavedRopeSize?.Invoke();
}

private void SumRopeSize()
{
    OnSumRopeSize?.Invoke();
}

private void SubRopeSize()
{
    OnSubRopeSize?.Invoke();
}

private void InitialSize()
{
    OnInitialSize?.Invoke();
}
private void SpeedPositive()
{
    OnSpeedPositive?.Invoke();
}
private void SpeedNegative()
{
    OnSpeedNegative?.Invoke();
}
private void SpeedNull()
{
    OnSpeedNull?.Invoke();
}

private void OnDestroy()
{
    // The events are static, so they are set to null here; any later instance starts with no
    // subscribers.
    OnSpeedPositive = null;
    OnSpeedNegative = null;
    OnSpeedNull = null;

    OnInitialSize = null;
    OnStartRope = null;
    OnSumRopeSize = null;
    OnSubRopeSize = null;
    OnSavedRopeSize = null;
    OnBackRope = null;
}
    }
}
