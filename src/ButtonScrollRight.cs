using UnityEngine;
using UnityEngine.EventSystems;

namespace FarmMerge
{
    /// <summary>
    /// Press handling matches ButtonScrollLeft, but ButtonRight here moves nothing while held.
    /// </summary>
    public class ButtonScrollRight : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public static ButtonScrollRight Instance;
        /// <summary>
        /// A separate static from ButtonScrollLeft.objectMove, so each scroll direction tracks its
        /// own target.
        /// </summary>
        public static Transform objectMove;

        [SerializeField] private float postitionStop;
        [SerializeField] private float speedMove;
        private bool buttonPressed;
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
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            newObject = objectMove;
            // Throws if objectMove has not been assigned before the press.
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
