// Stand-in for Unity's UnityEngine.Events (UnityAction, UnityEvent), UnityEngine.EventSystems
// (pointer handler interfaces, PointerEventData, EventSystem, UIBehaviour), UnityEngine.UI
// (Graphic, Image, Selectable, Button) and UnityEngine.AI (NavMeshAgent, a bare component).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Runtime listeners only; Invoke calls them in the order they were added.</summary>
    [Serializable]
    public class UnityEvent
    {
        [NonSerialized] private List<UnityAction> listeners = new List<UnityAction>();

        private List<UnityAction> List => listeners ?? (listeners = new List<UnityAction>());

        /// <summary>
        /// Listeners can only be added in this stub; Unity's UnityEvent also has RemoveListener and
        /// RemoveAllListeners.
        /// </summary>
        public void AddListener(UnityAction call)
        {
            List.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction a in List.ToArray())
            {
                a?.Invoke();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
    }

    public class BaseEventData
    {
        /// <summary>
        /// The event system argument is dropped here, while Unity's BaseEventData stores it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    /// <summary>The host builds one (new PointerEventData(null) { position = ... }).</summary>
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        [SerializeField] private Color graphicColor = Color.white;

        public virtual Color color
        {
            get { return graphicColor; }
            set { graphicColor = value; }
        }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] private float imageFill = 1f;

        public float fillAmount
        {
            get { return imageFill; }
            set { imageFill = Mathf.Clamp01(value); }
        }
    }

    public class Selectable : UIBehaviour
    {
        [SerializeField] private bool selectableInteractable = true;

        public bool interactable
        {
            get { return selectableInteractable; }
            set { selectableInteractable = value; }
        }
    }

    /// <summary>The host presses it by calling onClick.Invoke().</summary>
    public class Button : Selectable
    {
        [SerializeField] private ButtonClickedEvent clickEvent = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return clickEvent; }
            set { clickEvent = value; }
        }

        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
    }
}
