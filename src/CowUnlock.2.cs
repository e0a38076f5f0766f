using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class CowUnlock : MonoBehaviour
    {
        /// <summary>
        /// Waits delay seconds, then moves the object along dir for half of duration, with speed
        /// rising linearly from 0 to 15 units per second.
        /// </summary>
        private IEnumerator MoveCoroutine(float duration, Vector3 dir, float delay)
        {
            yield return new WaitForSeconds(delay);
            float halfDuration = 0.5f * duration;
            float startTime = Time.time;
            float currentSpeed = 0f;
            Vector3 oriPos = base.transform.position;
            while (Time.time - startTime < halfDuration)
            {
                float t = Mathf.Clamp01((Time.time - startTime) / halfDuration);
                // This test repeats the loop condition, so the else branch never runs and speed
                // only rises; the move never slows down.
                if (Time.time - startTime < halfDuration)
                {
                    currentSpeed = 15f * t;
                }
                else
                {
                    currentSpeed = 15f * (1f - t);
                }

                // Speed scales by frame time, so distance is about 15 * halfDuration / 2; duration
                // 2 gives halfDuration 1 and about 7.5 units.
                oriPos += dir * currentSpeed * Time.deltaTime;
                base.transform.position = oriPos;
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
