// Stand-in for Unity's Input System package (UnityEngine.InputSystem and .Utilities): the shapes
// the game's InputMergeController implements, and InputAction with started/performed/canceled
// events that the host raises itself (there are no devices here).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public enum InputActionPhase
    {
        Started,
        Performed,
        Canceled
    }

    public enum InputActionType
    {
        Value
    }

    /// <summary>
    /// The host fires its events with RaiseStarted(), RaisePerformed() and RaiseCanceled() (or
    /// Raise(phase)); each handler gets a CallbackContext naming this action and the phase.
    /// </summary>
    [Serializable]
    public class InputAction
    {
        [SerializeField] private string actionName = "";

        public InputAction()
        {
        }

        public InputAction(string name = null, InputActionType type = InputActionType.Value, string binding = null)
        {
            actionName = name ?? "";
        }

        public event Action<CallbackContext> started;
        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        /// <summary>Host: raises the event of that phase (Started, Performed or Canceled).</summary>
        public void Raise(InputActionPhase phase)
        {
            CallbackContext ctx = new CallbackContext(this, phase);
            switch (phase)
            {
                case InputActionPhase.Started:
                    started?.Invoke(ctx);
                    break;
                case InputActionPhase.Performed:
                    performed?.Invoke(ctx);
                    break;
                case InputActionPhase.Canceled:
                    canceled?.Invoke(ctx);
                    break;
            }
        }

        /// <summary>Host: raises started.</summary>
        public void RaiseStarted()
        {
            Raise(InputActionPhase.Started);
        }

        /// <summary>Host: raises performed.</summary>
        public void RaisePerformed()
        {
            Raise(InputActionPhase.Performed);
        }

        /// <summary>Host: raises canceled.</summary>
        public void RaiseCanceled()
        {
            Raise(InputActionPhase.Canceled);
        }

        public struct CallbackContext
        {
            internal CallbackContext(InputAction action, InputActionPhase phase)
            {
                this.action = action;
                this.phase = phase;
            }

            public InputAction action { get; }
            public InputActionPhase phase { get; }
        }
    }

    public class InputActionAsset : ScriptableObject
    {
    }

    public class InputDevice
    {
    }

    [Serializable]
    public struct InputBinding
    {
    }

    [Serializable]
    public struct InputControlScheme
    {
    }

    public interface IInputActionCollection : IEnumerable<InputAction>, IEnumerable
    {
        InputBinding? bindingMask { get; set; }
        ReadOnlyArray<InputDevice>? devices { get; set; }
        ReadOnlyArray<InputControlScheme> controlSchemes { get; }
        bool Contains(InputAction action);
        void Enable();
        void Disable();
    }
}

namespace UnityEngine.InputSystem.Utilities
{
    public struct ReadOnlyArray<TValue> : IReadOnlyList<TValue>
    {
        private readonly TValue[] items;

        public ReadOnlyArray(TValue[] array)
        {
            items = array;
        }

        public int Count => items == null ? 0 : items.Length;

        public TValue this[int index]
        {
            get
            {
                if (items == null)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                return items[index];
            }
        }

        public IEnumerator<TValue> GetEnumerator()
        {
            return ((IEnumerable<TValue>)(items ?? Array.Empty<TValue>())).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
