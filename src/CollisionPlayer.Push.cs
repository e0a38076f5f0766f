/*
 * Moves this object's local position along a direction after a delay, then plays the cow or pig
 * animation on the given Animator. The push is skipped when the game is paused or not in gameplay
 * at the moment the delay ends. Otherwise the speed ramps up linearly on each frame until half the
 * duration has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class CollisionPlayer : MonoBehaviour
    {
        private IEnumerator PushCoroutine(float duration, Vector2 dir, float delay, Animator ani)
        {
            yield return new WaitForSeconds(delay);
            // This check runs only once, after the delay, so pausing during the slide does not
            // stop it.
            if (GameController.Instance.CheckGamePauseState() || GameController.Instance.currentState != GAME_STATE.GAMEPLAY)
            {
                yield break;
            }
            float halfDuration = 0.5f * duration;
            float startTime = Time.time;
            float currentSpeed = 0f;
            Vector2 localPosition = base.transform.localPosition;
            // Speed climbs toward 2000 until halfDuration has passed; a duration of 1 moves about
            // 2000 * 0.5 / 2 = 500 local units along dir.
            while (Time.time - startTime < halfDuration)
            {
                float t = Mathf.Clamp01((Time.time - startTime) / halfDuration);
                if (Time.time - startTime < halfDuration)
                {
                    currentSpeed = 2000f * t;
                }
                else
                {
                    currentSpeed = 2000f * (1f - t);
                }

                localPosition += dir * currentSpeed * Time.deltaTime;
                base.transform.localPosition = localPosition;
                yield return null;
            }
            if (ani != null)
            {
                // The Animator's object name picks which unlock component gets called, and any
                // name other than cow is handled as a pig.
                if (ani.name == "cow")
                {
                    ani.GetComponent<CowUnlock>().PlayCowAnim();
                }
                else
                {
                    ani.GetComponent<PigUnlock>().PlayPigAnim();
                }
            }
        }
    }
}
