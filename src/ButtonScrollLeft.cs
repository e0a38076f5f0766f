/*
 * Slides a shared Transform along x toward postitionStop, at speedMove units per second, while a
 * UI pointer is held on this object. OnPointerDown starts the movement unless the target already
 * sits exactly at the stop, OnPointerUp ends it, and Update moves the target each frame in
 * between.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FarmMerge
{
    public class ButtonScrollLeft : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Static, so it is shared by every instance of this class; it has to be set before a
        /// press, because OnPointerDown reads its position.
        /// </summary>
        public static Transform objectMove;

        [SerializeField] private float postitionStop;
        [SerializeField] private float speedMove;

        private bool buttonPressed;

        public Transform newObject;

        void Update()
        {
            if (buttonPressed)
            {
                ButtonRight();
            }
        }

        public void ButtonRight()
        {
            // MoveTowards never overshoots, so x lands exactly on postitionStop; e.g. from x 0
            // toward a stop of -5 at speed 10, a 0.1 s frame moves 1 unit to -1.
            objectMove.transform.position = Vector3.MoveTowards(objectMove.transform.position,
            new Vector3(postitionStop, objectMove.transform.position.y, objectMove.transform.position.z), speedMove * Time.deltaTime);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            newObject = objectMove;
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
