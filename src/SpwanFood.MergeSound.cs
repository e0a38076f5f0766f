/*
 * Waits delay seconds in scaled time, then plays the merge sound once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class SpwanFood : MonoBehaviour
    {
        private IEnumerator MergeSoundCoroutine(int min, int max, float delay)
        {
            yield return new WaitForSeconds(delay);
            AudioManager.Instance.MergeAudio();
        }
    }
}
