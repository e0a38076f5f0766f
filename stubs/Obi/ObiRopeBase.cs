// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
// No simulation runs: the host sets the particle positions and the length is measured over them.
using System.Collections.Generic;
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// A rope made of a chain of particles.
    /// </summary>
    public class ObiRopeBase : ObiActor
    {
        /// <summary>
        /// World positions of the rope's particles, in order along the rope; set by the host.
        /// </summary>
        public List<Vector3> particlePositions = new List<Vector3>();

        /// <summary>
        /// The rope's length: the sum of the distances between consecutive particles.
        /// </summary>
        public float CalculateLength()
        {
            float length = 0f;
            for (int i = 1; i < particlePositions.Count; i++)
            {
                length += Vector3.Distance(particlePositions[i - 1], particlePositions[i]);
            }
            return length;
        }
    }
}
