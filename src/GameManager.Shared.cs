using System.Collections;
using TMPro;
using UnityEngine;

namespace FarmMerge
{
    public partial class GameManager : MonoBehaviour
    {
        public static GameManager Instance;

        [Header("Coins")]
        public int numbCoins;
        public TextMeshProUGUI textCoins;
        public TextMeshProUGUI textCoins1;
        public TextMeshProUGUI textCoins2;

        [HideInInspector] public bool playerInMarket;
        public int numberSementes;
        [HideInInspector] public bool canCombo;

        [Header("Helpers")]
        public GameObject[] healpers;
        public GameObject[] areaPigHelper;

        [Header("Plantation")]
        [HideInInspector] public bool isCollisionFood, isCollisionFisherman, isColisionCuter;
        public GameObject[] model;
        public GameObject goPlantation, goFisherman, goCuter, goPig;
        [HideInInspector] public Transform tagPlantation;
        public AudioClip[] addFoodModel;
        public GameObject[] exclamacao, arrows;
        public Transform[] arrowTarget;

        [Header("Camera")]
        public GameObject game, playerInputs;
        public int level;
        public GameObject player;

        [Header("Capture")]
        [HideInInspector] public bool hasCow, isRopeActive;

        public NewLoading newLoading;
        public DataCenter dataCenter = new DataCenter();

        /// <summary>
        /// Stores progressionPlayer under its own name, the key LoadProgressionPlayer reads.
        /// </summary>
        public void Save()
        {
            PlayerPrefs.SetInt(nameof(progressionPlayer), progressionPlayer);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Waits the seconds given, then switches the object on or off.
        /// </summary>
        public IEnumerator ObjectActive(GameObject obj, float seconds, bool active)
        {
            yield return new WaitForSeconds(seconds);
            obj.SetActive(active);
        }

        public void SaveCoins()
        {
            PlayerPrefs.SetInt("Money", numbCoins);
            PlayerPrefs.Save();
        }

        public void SaveSeeds()
        {
            PlayerPrefs.SetInt(nameof(numberSementes), numberSementes);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Records the barn upgrade under "UpdateBarn", the flag StoreBarn.LoadBuy reads.
        /// </summary>
        public void BarnUpgrade()
        {
            PlayerPrefs.SetString("UpdateBarn", "True");
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Marks the watering step of the tutorial as done.
        /// </summary>
        public void WhaterTutorial()
        {
            PlayerPrefs.SetInt(nameof(WhaterTutorial), 1);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The speed bought in the player store.
        /// </summary>
        public void UpSpeedVelocity()
        {
            PlayerController.Instance.speed += 1f;
        }

        /// <summary>
        /// After the cooldown one more roulette spin is added to "getSkins".
        /// </summary>
        public IEnumerator ColdownNewSpine()
        {
            yield return new WaitForSeconds(300f);
            PlayerPrefs.SetInt("getSkins", PlayerPrefs.GetInt("getSkins") + 1);
            PlayerPrefs.Save();
        }

        public void Honey()
        {
            UIWinSkin.SetActive(true);
        }

        /// <summary>
        /// Notes whether the rope caught a cow.
        /// </summary>
        public void CheckCapture(bool captured)
        {
            hasCow = captured;
        }
    }
}
