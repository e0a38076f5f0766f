/*
 * Waits three real-time seconds, plays a plate's particle effect once, and destroys this object
 * shortly after the effect ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class TargetArrow : MonoBehaviour
    {
        private IEnumerator PlayPlateEffectCoroutine(GameObject plate, float delay)
        {
            // A realtime wait still elapses when Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(3f);
            // The plate's first child must have at least three children, with the third holding
            // the ParticleSystem; otherwise GetChild throws.
            ParticleSystem plateParticles = plate.transform.GetChild(0).transform.GetChild(2).transform.GetComponent<ParticleSystem>();
            ParticleSystem.MainModule main = plateParticles.main;
            // MainModule is a handle, so setting its fields changes the system.
            main.duration = 0.83f;
            main.loop = false;
            plateParticles.Play(true);
            while (plateParticles.isPlaying)
            {
                yield return null;
            }
            UnityEngine.Object.Destroy(base.gameObject, 0.2f);
        }
    }
}
