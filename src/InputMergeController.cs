/*
 * Implements the Input System's IInputActionCollection with no behaviour. Every property returns
 * its default, enumeration returns null, Contains reports false, and Enable, Disable and Dispose
 * do nothing. The bindingMask and devices setters discard their value. asset has no setter and is
 * never assigned, so it stays null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Utilities;

public class InputMergeController : IInputActionCollection, IEnumerable<InputAction>, IEnumerable, IDisposable
{
    public InputActionAsset asset { get; }

    public void Dispose()
    {
    }

    public InputBinding? bindingMask
    {
        get { return default(InputBinding?); }
        set { }
    }

    public ReadOnlyArray<InputDevice>? devices
    {
        get { return default(ReadOnlyArray<InputDevice>?); }
        set { }
    }

    public ReadOnlyArray<InputControlScheme> controlSchemes
    {
        get { return default(ReadOnlyArray<InputControlScheme>); }
    }

    public bool Contains(InputAction action)
    {
        return default(bool);
    }

    public IEnumerator<InputAction> GetEnumerator()
    {
        return null;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return null;
    }

    public void Enable()
    {
    }

    public void Disable()
    {
    }
}
