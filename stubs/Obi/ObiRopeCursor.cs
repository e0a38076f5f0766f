// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// Changes a rope's length at a point; only a component here.
    /// </summary>
    public class ObiRopeCursor : MonoBehaviour
    {
    }
}
