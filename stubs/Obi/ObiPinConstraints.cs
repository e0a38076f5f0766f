// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// Pins particles to other objects; only a component here.
    /// </summary>
    public class ObiPinConstraints : MonoBehaviour
    {
    }
}
