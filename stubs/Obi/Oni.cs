// Stand-in for the Obi rope physics engine (outside physics engine): a plain stand-in.
// Only the contact record that the solver hands to its OnCollision subscribers.
namespace Obi
{
    public static class Oni
    {
        /// <summary>
        /// One contact between a particle and a collider.
        /// bodyA: the particle's index in the solver (an index into ObiSolver.particleToActor).
        /// distance: the gap between them (zero or less when touching).
        /// </summary>
        public struct Contact
        {
            public int bodyA;

            public float distance;

            public Contact(int bodyA, float distance)
            {
                this.bodyA = bodyA;
                this.distance = distance;
            }
        }
    }
}
