/*
 * Plays the merge sound after a delay; when max is one of five listed values, the unlock effect
 * spawns first and the sound waits one more second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class TapToMerge : MonoBehaviour
    {
        private IEnumerator MergeCoroutine(int min, int max, float delay)
        {
            yield return new WaitForSeconds(delay);
            if (max == 10007 || max == 10008 || max == 10009 || max == 10041 || max == 10046)
            {
                SpfxManager.SpawnSpfxObj(SpfxConst.unlockfxSpawn);
                yield return new WaitForSeconds(1f);
            }
            AudioManager.Instance.MergeAudio();
        }
    }
}
