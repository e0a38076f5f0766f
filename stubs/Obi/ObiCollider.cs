// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// Makes an object collide with the solver's particles; only a component here.
    /// </summary>
    public class ObiCollider : MonoBehaviour
    {
    }
}
