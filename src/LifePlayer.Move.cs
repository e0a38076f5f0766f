/*
 * Waits delay seconds, then slides the object in world space along dir while its speed rises
 * linearly from 0 toward 18 units per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class LifePlayer : MonoBehaviour
    {
        private IEnumerator MoveCoroutine(float duration, Vector3 dir, float delay)
        {
            yield return new WaitForSeconds(delay);
            float halfDuration = 0.5f * duration;
            float startTime = Time.time;
            float currentSpeed = 0f;
            Vector3 position = base.transform.position;
            // The loop runs for only half the duration; a duration of 2 gives halfDuration 1 and
            // about 18 * 1 / 2 = 9 units of travel.
            while (Time.time - startTime < halfDuration)
            {
                float t = Mathf.Clamp01((Time.time - startTime) / halfDuration);
                if (Time.time - startTime < halfDuration)
                {
                    currentSpeed = 18f * t;
                }
                else
                {
                    currentSpeed = 18f * (1f - t);
                }

                position += dir * currentSpeed * Time.deltaTime;
                base.transform.position = position;
                yield return null;
            }
        }
    }
}
