/*
 * Slides its own static Transform along x toward postitionStop while a UI pointer is held, and
 * exposes itself through a static Instance set in Start, together with two public level ints.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FarmMerge
{
    /// <summary>
    /// Press handling matches ButtonScrollLeft: while held, ButtonRight slides its own objectMove
    /// along x toward postitionStop.
    /// </summary>
    public class ButtonScrollRight : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public static ButtonScrollRight Instance;
        /// <summary>
        /// This is a separate field from ButtonScrollLeft.objectMove despite the shared name,
        /// because each class owns its own static fields, so the two buttons can move different
        /// targets.
        /// </summary>
        public static Transform objectMove;

        [SerializeField] private float postitionStop;
        [SerializeField] private float speedMove;
        private bool buttonPressed;
        /// <summary>
        /// Public values held here for other code; nothing in this class reads or writes them.
        /// </summary>
        public int newLevelCow;
        public int newLevelPig;

        public Transform newObject;

        private void Start()
        {
            Instance = this;
        }

        void Update()
        {
            if (buttonPressed)
            {
                ButtonRight();
            }
        }

        public void ButtonRight()
        {
            objectMove.transform.position = Vector3.MoveTowards(objectMove.transform.position,
            new Vector3(postitionStop, objectMove.transform.position.y, objectMove.transform.position.z), speedMove * Time.deltaTime);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // Records in a public field which target was being moved at the moment of the press.
            newObject = objectMove;
            // Exact float comparison: a target that MoveTowards brought to the stop matches it, so
            // the press does nothing, while one only a hair away still moves.
            if (objectMove.transform.position.x != postitionStop)
            {
                buttonPressed = true;

            }
            else
            {
                buttonPressed = false;
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            buttonPressed = false;
        }
    }
}
