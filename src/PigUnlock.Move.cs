using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class PigUnlock : MonoBehaviour
    {
        /// <summary>
        /// Same slide as the cow version but with peak speed 18: duration 2 moves about 18 * 2 / 2
        /// = 18 units along dir.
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
                // t runs from 0 to 1 over each half: speed rises in the first and falls in the second.
                float t = Mathf.Clamp01((Time.time - startTime) / halfDuration);
                if (Time.time - startTime < halfDuration)
                {
                    currentSpeed = 18f * t;
                }
                else
                {
                    t = Mathf.Clamp01((Time.time - startTime - halfDuration) / halfDuration);
                    currentSpeed = 18f * (1f - t);
                }

                position += dir * currentSpeed * Time.deltaTime;
                base.transform.position = position;
                yield return null;
            }
        }

        public void PlayPigAnim()
        {
            GetComponent<Animator>().Play("pig");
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
