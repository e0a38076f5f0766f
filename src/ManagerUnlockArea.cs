/*
 * Keeps the shared unlock progress: how many entries of objectUnlock have been opened, plus
 * tutorial, arrow and pig-area counters, each stored in PlayerPrefs under its field name. Awake
 * loads the saved values before publishing Instance. Start hides every entry below
 * countableUnlock, so opened areas stay open across runs. ManagerGrid advances countableUnlock and
 * calls Save, while SaveTutorial and SaveCountableArrow each write one counter.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Responsible area unlock for player tutorial upgrade and finish goal
    /// </summary>
    public class ManagerUnlockArea : MonoBehaviour
    {
        public static ManagerUnlockArea Instance;
        public GameManager gm;

        /// <summary>
        /// Index of the next objectUnlock entry to hide; entries below it count as already
        /// unlocked.
        /// </summary>
        [HideInInspector] public int countableUnlock;
        [HideInInspector] public int countableArrow;
        private int ativeAreaPig;
        [HideInInspector] public int finishTutorial;

        [SerializeField] private CameraController cc;
        private bool stop;
        [SerializeField] private CollisionPlayer collisionPlayer;
        [SerializeField] private StorePlayer storePlayer;
        [SerializeField] private GameObject skillStore;
        [SerializeField] private GameObject arrow;

        [SerializeField] private GameObject ativeNewAreaPig;
        [SerializeField] private GameObject brigdeNewAreaPig;
        [SerializeField] private GameObject blockAreaPig;
        public List<GameObject> objectUnlock;
        [SerializeField] private TutorialManager tm;
        private int saveAreaGrid;
        private float countableMensseger;
        [HideInInspector] public bool ativeArrow;
        private bool mensseger;

        private void Awake()
        {
            Load();
            // Set in Awake so that ManagerGrid blocks with valueBlock 0 can use it in their Start.
            Instance = this;
        }

        // Start is called before the first frame update
        void Start()
        {
            LoadObjects();        
        }
        void LoadObjects()
        {
            // Example: countableUnlock 3 hides entries 0, 1 and 2; a count larger than the list
            // hides all of them.
            for (int i = 0; i < objectUnlock.Count; i++)
            {
                if (i < countableUnlock)
                {
                    objectUnlock[i].SetActive(false);
                }
            }
        }
        // Update is called once per frame
        void Update()
        {
            CheckLook();
        }

        private void CheckLook()
        {
            // Reads entry 4 every frame, so objectUnlock needs at least five entries.
            if (objectUnlock[4].activeInHierarchy == true)
            {
            }
        }
        public void StartTutorialSkill()
        {
            // The coroutine is started by name, so the string must match the method; it finishes
            // within its first step.
            StartCoroutine(nameof(TutorialSkillUpgrade));
        }
        private IEnumerator TutorialSkillUpgrade()
        {
            Debug.Log("Gerenciando Tutorial");
            arrow.SetActive(false);
            skillStore.SetActive(true);
            yield break;
        }

        /// <summary>
        /// Saves before destroying, so the unlock and pig counters are written before this instance
        /// is removed.
        /// </summary>
        public void SavePig()
        {
            Save();
            Destroy(gameObject);
        }
        public void Save()
        {
            // The keys are the field names, so renaming a field leaves previously saved progress
            // under the old key.
            PlayerPrefs.SetInt(nameof(countableUnlock), countableUnlock);
            PlayerPrefs.SetInt(nameof(ativeAreaPig), ativeAreaPig);
            PlayerPrefs.Save();
        }
        public void SaveTutorial()
        {
            PlayerPrefs.SetInt(nameof(finishTutorial), finishTutorial);
            PlayerPrefs.Save();
        }
        public void SaveCountableArrow()
        {
            PlayerPrefs.SetInt(nameof(countableArrow), countableArrow);
            PlayerPrefs.Save();
        }
        private void Load()
        {
            // Each key is read only if present; a missing key keeps the field's current value.
            if (PlayerPrefs.HasKey(nameof(countableUnlock)))
            {
                countableUnlock = PlayerPrefs.GetInt(nameof(countableUnlock), 0);
            }
            if (PlayerPrefs.HasKey(nameof(ativeAreaPig)))
            {
                ativeAreaPig = PlayerPrefs.GetInt(nameof(ativeAreaPig), 0);
            }
            if(PlayerPrefs.HasKey(nameof(finishTutorial)))
            {
                finishTutorial = PlayerPrefs.GetInt(nameof(finishTutorial), 0);
            }
            if (PlayerPrefs.HasKey(nameof(countableArrow)))
            {
                countableArrow = PlayerPrefs.GetInt(nameof(countableArrow), 0);
            }
        }

    }
}
