using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class CowUnlock : MonoBehaviour
    {
        /// <summary>
        /// Waits delay seconds, then moves the object along dir for duration, with speed rising
        /// linearly from 0 to 15 units per second over the first half and falling back over the
        /// second.
        /// </summary>
        private IEnumerator MoveCoroutine(float duration, Vector3 dir, float delay)
        {
            yield return new WaitForSeconds(delay);
            float halfDuration = 0.5f * duration;
            float startTime = Time.time;
            float currentSpeed = 0f;
            Vector3 position = base.transform.position;
            while (Time.time - startTime < duration)
            {
                float t = Mathf.Clamp01((Time.time - startTime) / halfDuration);
                if (Time.time - startTime < halfDuration)
                {
                    currentSpeed = 15f * t;
                }
                else
                {
                    t = Mathf.Clamp01((Time.time - startTime - halfDuration) / halfDuration);
                    currentSpeed = 15f * (1f - t);
                }

                // Speed scales by frame time, so distance is about 15 * duration / 2; duration 2
                // gives about 15 units.
                position += dir * currentSpeed * Time.deltaTime;
                base.transform.position = position;
                yield return null;
            }
        }

        public void PlayCowAnim()
        {
            GetComponent<Animator>().Play("cow");
        }

        /// <summary>
        /// Finishes at once without moving, whatever the arguments.
        /// </summary>
        private IEnumerator EmptyMoveCoroutine(float duration, Vector3 dir, float delay)
        {
            yield break;
        }
    }
}
