// Stand-in for Unity's Input System package (UnityEngine.InputSystem and .Utilities): the shapes
// the game's InputMergeController implements, and InputAction with started/canceled events that
// the host raises itself (there are no devices here).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public enum InputActionPhase
    {
        Started,
        Canceled
    }

    public enum InputActionType
    {
        Value
    }

    /// <summary>
    /// The host fires its events with RaiseStarted() (or Raise(phase)); each handler gets an
    /// empty CallbackContext.
    /// </summary>
    [Serializable]
    public class InputAction
    {
        public InputAction()
        {
        }

        public InputAction(string name = null, InputActionType type = InputActionType.Value, string binding = null)
        {
        }

        public event Action<CallbackContext> started;
        public event Action<CallbackContext> canceled;

        /// <summary>Host: raises the event of that phase (Started or Canceled).</summary>
        public void Raise(InputActionPhase phase)
        {
            CallbackContext ctx = new CallbackContext();
            switch (phase)
            {
                case InputActionPhase.Started:
                    started?.Invoke(ctx);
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

        public struct CallbackContext
        {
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
    public struct ReadOnlyArray<TValue>
    {
    }
}
