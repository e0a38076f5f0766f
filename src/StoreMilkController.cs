/*
 * Starts every assigned particle system when activeParticlesEvent is called; an empty array does
 * nothing.
 */
using UnityEngine;

namespace FarmMerge
{
    public class StoreMilkController : MonoBehaviour
    {
        [SerializeField] private ParticleSystem[] particles;

        public void activeParticlesEvent()
        {
            foreach (ParticleSystem particle in particles)
            {
                particle.Play();
            }
        }
    }
}
