/*
 * Unlocks the cow or pig chosen by the picked point, saves it, and then spawns a food item. The
 * theme id selects either the cow lists and counter or the pig ones, and both branches run the
 * same steps in the same order. pickPoint's object name must parse as an integer index into that
 * theme's effect list. The food item goes to pickPoint on level 0, or to an empty land tile under
 * this object on other levels.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace FarmMerge
{
    public partial class PlayerAttack : MonoBehaviour
    {
        public GameObject pickPoint;
        public GameObject thisObj;

        private IEnumerator CoUnlockGame()
        {
            yield return new WaitForSeconds(0.05f);
            if (GameController.Instance.GetThemeId() == 1)
            {
                List<int> unlockedCowList = GameManager.Instance.dataCenter.unlockedCows;
                // The entry is read here, before the RemoveAt further down, which shifts later
                // entries down by one. A name that is not an integer throws FormatException, and
                // an index past the list's end throws ArgumentOutOfRangeException.
                unlockedCowList.Add(GameController.Instance.effectThemeOne[int.Parse(this.pickPoint.name)]);
                GameManager.Instance.dataCenter.unlockedCows = unlockedCowList;
                // The save runs right after the list is assigned back and before any waiting, so
                // the unlock is stored even if the coroutine is stopped during the wait.
                GameManager.Instance.dataCenter.Save(true);
                GameController.Instance.SpawnCowUnlock();
                AudioManager.Instance.UnlockCowPigAudio();
                GameController.Instance.effectThemeOne.RemoveAt(int.Parse(this.pickPoint.name));
                base.transform.PunchScale();
                GameController.Instance.CheckGameLoseFunc();
                GameController.Instance.cntThemeOne--;
                // The 0.35 s wait is shorter than this 0.5 s tween, so on level 0 the food item
                // spawns while pickPoint is still moving toward cowPosRef.
                this.pickPoint.transform.DOMove(GameController.Instance.cowPosRef.position, 0.5f);
                yield return new WaitForSeconds(0.35f);
                // A missing CurrentLoadedLevelNumber key counts as level 0.
                if (PlayerPrefs.GetInt("CurrentLoadedLevelNumber", 0) == 0)
                {
                    SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, this.pickPoint.transform);
                }
                else
                {
                    List<GameObject> emptyLands = new List<GameObject>();
                    GameController.FindChildObjectsWithGivenTag(base.gameObject, "emptyLand", ref emptyLands);
                    // The loop walks backward so that RemoveAt does not skip the entry that slides
                    // into the removed slot; tagged objects without a SpriteRenderer are dropped.
                    for (int i = emptyLands.Count - 1; i >= 0; i--)
                    {
                        if (!emptyLands[i].GetComponent<SpriteRenderer>())
                        {
                            emptyLands.RemoveAt(i);
                        }
                    }
                    Transform landTransform = GameController.FindEmptyTransformChildObjectsWithGivenTag(emptyLands);
                    SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, landTransform);
                }
                yield break;
            }
            List<int> unlockedPigList = GameManager.Instance.dataCenter.unlockedpigs;
            unlockedPigList.Add(GameController.Instance.effectThemeTwo[int.Parse(this.pickPoint.name)]);
            GameManager.Instance.dataCenter.unlockedpigs = unlockedPigList;
            GameManager.Instance.dataCenter.Save(true);
            GameController.Instance.SpawnPigUnlock();
            AudioManager.Instance.UnlockCowPigAudio();
            GameController.Instance.effectThemeTwo.RemoveAt(int.Parse(this.pickPoint.name));
            base.transform.PunchScale();
            GameController.Instance.CheckGameLoseFunc();
            GameController.Instance.cntThemeTwo--;
            this.pickPoint.transform.DOMove(GameController.Instance.pigPosRef.position, 0.5f);
            yield return new WaitForSeconds(0.35f);
            if (PlayerPrefs.GetInt("CurrentLoadedLevelNumber", 0) == 0)
            {
                SpwanFoodArena.SpawnFoodItemArena(this.thisObj.transform, this.pickPoint.transform);
            }
            else
            {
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
            }
        }
    }
}
