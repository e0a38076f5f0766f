/*
 * After a short wait, either unlocks a random cow or pig and spawns a food item, or destroys
 * thisObj and spawns the food item from this object instead. meatObject decides which branch runs,
 * and the theme id picks the cow lists or the pig lists. Every path ends by choosing a spawn
 * target: pickPoint on level 0, otherwise an empty land tile with a SpriteRenderer under this
 * object. The unlock list is saved before any waiting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class PlayerController : MonoBehaviour
    {
        public int meatObject;
        public GameObject pickPoint;
        public GameObject thisObj;

        private IEnumerator UnlockCoroutine()
        {
            yield return new WaitForSeconds(0.05f);
            // The unlock branch runs when meatObject is 3 or more: a value of 3 unlocks an animal,
            // while 2 destroys thisObj instead.
            if (this.meatObject >= 3 || (GameController.Instance.cntThemeOne == 2 && this.meatObject >= 4))
            {
                if (GameController.Instance.GetThemeId() == 1)
                {
                    // The int overload of Range excludes its upper bound, so index falls in
                    // 0..Count-1; with 4 entries it is 0 to 3. An empty list leaves no valid
                    // index, and the read below throws.
                    int index = UnityEngine.Random.Range(0, GameController.Instance.effectThemeOne.Count);
                    List<int> unlockedCowList = GameManager.Instance.dataCenter.unlockedCows;
                    unlockedCowList.Add(GameController.Instance.effectThemeOne[index]);
                    GameManager.Instance.dataCenter.unlockedCows = unlockedCowList;
                    GameManager.Instance.dataCenter.Save(true);
                    GameController.Instance.SpawnCowUnlock();
                    AudioManager.Instance.UnlockCowPigAudio();
                    // Removing the entry at the same index takes the value just added to
                    // unlockedCows out of later draws.
                    GameController.Instance.effectThemeOne.RemoveAt(index);
                    base.transform.PunchScale();
                    GameController.Instance.CheckGameLoseFunc();
                    yield return new WaitForSeconds(0.35f);
                    // Unlike the attack unlock, the count drops only after the 0.35 s wait, so
                    // code that reads cntThemeOne during the wait still sees the old value.
                    GameController.Instance.cntThemeOne--;
                    // Level 0 spawns at pickPoint and stops here; other levels fall through to the
                    // empty-land search.
                    if (PlayerPrefs.GetInt("CurrentLoadedLevelNumber", 0) == 0)
                    {
                        SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, this.pickPoint.transform);
                        yield break;
                    }
                    List<GameObject> emptyLands = new List<GameObject>();
                    GameController.FindChildObjectsWithGivenTag(base.gameObject, "emptyLand", ref emptyLands);
                    // Walking backward keeps the indices valid while RemoveAt drops tagged objects
                    // that have no SpriteRenderer.
                    for (int i = emptyLands.Count - 1; i >= 0; i--)
                    {
                        if (!emptyLands[i].GetComponent<SpriteRenderer>())
                        {
                            emptyLands.RemoveAt(i);
                        }
                    }
                    Transform landTransform = GameController.FindEmptyTransformChildObjectsWithGivenTag(emptyLands);
                    SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, landTransform);
                    yield break;
                }
                else
                {
                    // Uses the same draw and order as the cow branch, but with effectThemeTwo,
                    // unlockedpigs and cntThemeTwo.
                    int index = Random.Range(0, GameController.Instance.effectThemeTwo.Count);
                    List<int> unlockedPigList = GameManager.Instance.dataCenter.unlockedpigs;
                    unlockedPigList.Add(GameController.Instance.effectThemeTwo[index]);
                    GameManager.Instance.dataCenter.unlockedpigs = unlockedPigList;
                    GameManager.Instance.dataCenter.Save(true);
                    GameController.Instance.SpawnPigUnlock();
                    AudioManager.Instance.UnlockCowPigAudio();
                    GameController.Instance.effectThemeTwo.RemoveAt(index);
                    base.transform.PunchScale();
                    GameController.Instance.CheckGameLoseFunc();
                    yield return new WaitForSeconds(0.35f);
                    GameController.Instance.cntThemeTwo--;
                    if (PlayerPrefs.GetInt("CurrentLoadedLevelNumber", 0) == 0)
                    {
                        SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, this.pickPoint.transform);
                        yield break;
                    }
                    List<GameObject> emptyLands = new List<GameObject>();
                    GameController.FindChildObjectsWithGivenTag(base.gameObject, "emptyLand", ref emptyLands);
                    for (int i = emptyLands.Count - 1; i >= 0; i--)
                    {
                        if (!emptyLands[i].GetComponent<SpriteRenderer>())
                        {
                            emptyLands.RemoveAt(i);
                        }
                    }
                    Transform landTransform = GameController.FindEmptyTransformChildObjectsWithGivenTag(emptyLands);
                    SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, landTransform);
                    yield break;
                }
            }
            else
            {
                // Destroy is deferred to the end of the frame, and the spawns below use
                // base.transform as the source because thisObj is gone by then.
                UnityEngine.Object.Destroy(this.thisObj);
                yield return new WaitForSeconds(0.35f);
                if (PlayerPrefs.GetInt("CurrentLoadedLevelNumber", 0) == 0)
                {
                    SpwanFoodArena.SpawnFoodItemArena(base.transform, this.pickPoint.transform);
                    yield break;
                }
                List<GameObject> emptyLands = new List<GameObject>();
                GameController.FindChildObjectsWithGivenTag(base.gameObject, "emptyLand", ref emptyLands);
                for (int i = emptyLands.Count - 1; i >= 0; i--)
                {
                    if (!emptyLands[i].GetComponent<SpriteRenderer>())
                    {
                        emptyLands.RemoveAt(i);
                    }
                }
                Transform landTransform = GameController.FindEmptyTransformChildObjectsWithGivenTag(emptyLands);
                SpwanFoodArena.SpawnFoodItemArena(base.transform, landTransform);
                yield break;
            }
        }
    }
}
