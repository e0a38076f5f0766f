// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// Attaches a group of particles to an object; only a component here.
    /// </summary>
    public class ObiParticleAttachment : MonoBehaviour
    {
    }
}
