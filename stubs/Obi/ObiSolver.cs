// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
// No simulation runs. The host fills the particle tables, and reports contacts with
// RaiseCollision, which calls the OnCollision subscribers.
// A handler finds a contact's rope with solver.particleToActor[contact.bodyA].actor.
using System.Collections.Generic;
using UnityEngine;

namespace Obi
{
    /// <summary>
    /// Owns the particles of its actors and reports their contacts with colliders.
    /// </summary>
    public class ObiSolver : MonoBehaviour
    {
        public delegate void CollisionCallback(ObiSolver solver, ObiCollisionEventArgs contacts);

        /// <summary>
        /// Which actor a solver particle belongs to.
        /// </summary>
        public class ParticleInActor
        {
            public ObiActor actor;

            public ParticleInActor(ObiActor actor)
            {
                this.actor = actor;
            }
        }

        /// <summary>
        /// The contacts of one step.
        /// </summary>
        public class ObiCollisionEventArgs
        {
            public List<Oni.Contact> contacts = new List<Oni.Contact>();
        }

        public event CollisionCallback OnCollision;

        /// <summary>
        /// Indexed by solver particle index; an entry may be null for a free slot.
        /// </summary>
        public ParticleInActor[] particleToActor = new ParticleInActor[0];

        /// <summary>
        /// Solver indices of the particles in use.
        /// </summary>
        public int[] activeParticles = new int[0];

        public int activeParticleCount
        {
            get { return activeParticles == null ? 0 : activeParticles.Length; }
        }

        /// <summary>
        /// Host entry point: reports contacts to every OnCollision subscriber.
        /// </summary>
        public void RaiseCollision(ObiCollisionEventArgs args)
        {
            OnCollision?.Invoke(this, args);
        }
    }
}
