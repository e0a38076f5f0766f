// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
// An actor here is only a component that the solver's particles can point back to.
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// Something made of the solver's particles (a rope, here).
    /// </summary>
    public class ObiActor : MonoBehaviour
    {
    }
}
