using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public class GameController : MonoBehaviour
    {
        public static GameController Instance;

        public bool tutorial, tutorialLife;
        public int statusLevel;

        public GAME_STATE currentState;
        public bool isPaused;
        public int themeId;
        public List<int> effectThemeOne = new List<int>();
        public List<int> effectThemeTwo = new List<int>();
        public int cntThemeOne, cntThemeTwo;
        public Transform cowPosRef, pigPosRef;
        [SerializeField] private GameObject cowUnlock, pigUnlock;
        public bool gameLose;

        private void Awake()
        {
            Instance = this;
        }

        public bool CheckGamePauseState()
        {
            return isPaused;
        }

        public int GetThemeId()
        {
            return themeId;
        }

        public void SpawnCowUnlock()
        {
            Instantiate(cowUnlock, cowPosRef.position, cowPosRef.rotation);
        }

        public void SpawnPigUnlock()
        {
            Instantiate(pigUnlock, pigPosRef.position, pigPosRef.rotation);
        }

        /// <summary>
        /// The game is lost once both themes have nothing left to unlock.
        /// </summary>
        public void CheckGameLoseFunc()
        {
            gameLose = effectThemeOne.Count == 0 && effectThemeTwo.Count == 0;
        }

        /// <summary>
        /// Adds every child of parent carrying the tag, searching the whole hierarchy below it.
        /// </summary>
        public static void FindChildObjectsWithGivenTag(GameObject parent, string tag, ref List<GameObject> list)
        {
            for (int i = 0; i < parent.transform.childCount; i++)
            {
                GameObject child = parent.transform.GetChild(i).gameObject;
                if (child.CompareTag(tag))
                {
                    list.Add(child);
                }
                FindChildObjectsWithGivenTag(child, tag, ref list);
            }
        }

        /// <summary>
        /// The first object of the list that has no child, or null when every one has children.
        /// </summary>
        public static Transform FindEmptyTransformChildObjectsWithGivenTag(List<GameObject> list)
        {
            foreach (GameObject item in list)
            {
                if (item.transform.childCount == 0)
                {
                    return item.transform;
                }
            }
            return null;
        }
    }
}
