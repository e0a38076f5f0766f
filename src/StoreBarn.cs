/*
 * Runs the barn shop: a barn upgrade, buying and upgrading two helpers (the main one and the
 * area-pig one), and two seed purchases. Awake publishes the instance; Start refreshes the coin
 * indicators, restores levels, prices and button states from PlayerPrefs in LoadBuy, and only then
 * binds the static reward and open-store delegates that other code invokes; OnDestroy clears them.
 * Each helper has a level, 0 after buying and 1 or 2 after upgrades, saved in PlayerPrefs and used
 * to pick its label. "HelperUpdated" and "storeHelperAreaPig" mark a helper as fully upgraded. The
 * barn writes "CheckBarnUpdate" and "CheckBarn", which PoweUPBarn reads on start.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace FarmMerge
{
    public class StoreBarn : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; if several instances wake, the last one overwrites it.
        /// </summary>
        public static StoreBarn Instance;
        /// <summary>
        /// These static delegates are bound in Start and set to null in OnDestroy, so a ?.Invoke
        /// before Start or after destruction does nothing.
        /// </summary>
        public static System.Action OnAtiveStore;
        public static System.Action OnUpgradeBarnReward;
        public static System.Action OnRewardHelper;
        public static System.Action OnRewardHelperUpgrade, OnRewardSeed, OnRewardSeedWether;
        public static System.Action OnRewardHelperAreaPig, OnRewardHelperUpgradeAreaPig;
        public GameManager gm;
        [SerializeField]
        private GameObject[] valueEmptyCoins;
        [SerializeField]
        private TextMeshProUGUI[] valueEmptyText;


        [HideInInspector]
        public bool checkCoins;
        [Header("Store Upgrade Barn")]
        [SerializeField]
        private GameObject UIBarnStore;
        [SerializeField]
        private GameObject UIBarnStorePlayer;
        [SerializeField]
        private TextMeshProUGUI textNumberBarn;
        [SerializeField]
        private TextMeshProUGUI textValueUpgrade;
        /// <summary>
        /// Current barn price; BuyBarnUpgrade doubles it in memory only, so every session begins
        /// from the inspector value.
        /// </summary>
        [SerializeField]
        private int valueUpgradeBarn;
        /// <summary>
        /// Barn level shown in textNumberBarn; BarnUpgradeReward raises it, SaveBarn stores it
        /// under "SaveUpgradeTemp" and BuyBarnUpgrade stores it under "CheckBarn".
        /// </summary>
        [HideInInspector]
        public int numberBarnAtual;
        [HideInInspector]
        public ParticleSystem particleUpBarn;

        [Header("Store Helper")]
        [SerializeField]
        private int valueBuyHelper;
        [SerializeField]
        private int valueUpgradeHealper;
        /// <summary>
        /// Main helper level, saved under "SaveBuyHealper" and used directly as an index into
        /// textUpgrades.
        /// </summary>
        [HideInInspector]
        public int savebuyHealper;
        /// <summary>
        /// Count of reward purchases driving the arrow hint; it is saved under "ArrowStore" but not
        /// read back here, so it starts at 0 each session.
        /// </summary>
        private int contableClick;
        [SerializeField]
        private TextMeshProUGUI textValueHealper;
        [SerializeField]
        private TextMeshProUGUI textValueUpgradeHealper;
        [SerializeField]
        private GameObject helperObject;
        [SerializeField]
        private GameObject[] textUpgrades;
        [SerializeField]
        private Button buttonBuy;
        [SerializeField]
        private Button buttonUpgrade;
        [SerializeField]
        private GameObject buttonMaxHelperOne;
        [SerializeField]
        private ParticleSystem particleUpHelper;
        [SerializeField]
        private GameObject buttonAdsUpgrade;
        [SerializeField]
        private GameObject buttonAdsBuy;

        [Header("STORE AREA OF PIG")]
        [SerializeField]
        private int valueBuyHelperAreaPig;
        [SerializeField]
        private int valueUpgradeHealperAreaPig;
        [HideInInspector]
        public int savebuyHealperAreaPig;
        private int contableClickAreaPig;
        [SerializeField]
        private TextMeshProUGUI textValueHealperAreaPig;
        [SerializeField]
        private TextMeshProUGUI textValueUpgradeHealperAreaPig;
        [SerializeField]
        private GameObject helperObjectAreaPig;
        [SerializeField]
        private GameObject[] textUpgradesAreaPig;
        [SerializeField]
        private Button buttonBuyAreaPig;
        [SerializeField]
        private Button buttonUpgradeAreaPig;
        [SerializeField]
        private GameObject buttonMax;
        [SerializeField]
        private ParticleSystem particleUpHelperAreaPig;
        [SerializeField]
        private GameObject buttonAdsUpgradeAreaPig;
        [SerializeField]
        private GameObject buttonAdsBuyAreaPig;

        [Header("STORE SEEDS WHETER")]
        [SerializeField]
        private int valueSeeds;
        [SerializeField]
        private int valueSeedsSaleFood;
        [SerializeField]
        private GameObject arrow;
        public GameObject arrowPlantation;
        [SerializeField]
        private TextMeshProUGUI textValueSeeds;
        [SerializeField]
        private TextMeshProUGUI textValueSeedsSaleFood;
        [SerializeField]
        private GameObject handTap;
        /// <summary>
        /// Loaded from "TutorialStore" in LoadBuy and assigned nowhere else; AtiveStore checks it
        /// only while the "Tutorial" key is absent.
        /// </summary>
        private int saveTutorial;

        /// <summary>
        /// Awake runs before any Start, so other components can reach Instance in their own Start.
        /// </summary>
        private void Awake()
        {
            Instance = this;
        }
        /// <summary>
        /// The delegates are bound only after LoadBuy has restored saved levels and labels, so a
        /// reward fired through them starts from the saved state.
        /// </summary>
        private void Start()
        {
            CheckCoins();
            LoadBuy();
            OnAtiveStore = AtiveStore;
            OnUpgradeBarnReward = BarnUpgradeReward;
            OnRewardHelper = BuyHelperReward;
            OnRewardHelperUpgrade = BuyUpgradeHelper;
            OnRewardSeed = RewardSeed;
            OnRewardSeedWether = RewardSeedWhater;
            OnRewardHelperAreaPig = BuyHelperAreaPigReward;
            OnRewardHelperUpgradeAreaPig = BuyUpgradeHelperAreaPig;
        }

        /// <summary>
        /// Recolors both seed prices every frame so the tint follows seed counts changed elsewhere;
        /// with a price of 50, 40 seeds shows red and 50 shows white.
        /// </summary>
        private void Update()
        {
            if (GamePlayerPreference.GetNumberSeeds() < valueSeeds)
            {
                textValueSeeds.color = Color.red;
            }
            else
            {
                textValueSeeds.color = Color.white;
            }

            if (GamePlayerPreference.GetNumberSeeds() < valueSeedsSaleFood)
            {
                textValueSeedsSaleFood.color = Color.red;
            }
            else
            {
                textValueSeedsSaleFood.color = Color.white;
            }
        }

        /// <summary>
        /// For each helper whose flag is exactly "False", shows its coin indicator, white when
        /// coins cover that helper's upgrade price and red otherwise; any other flag value hides
        /// it. It is called again after purchases that change coins or these flags.
        /// </summary>
        private void CheckCoins()
        {

            if (PlayerPrefs.GetString("HelperUpdated") == "False")
            {
                valueEmptyCoins[0].SetActive(true);

                if (GamePlayerPreference.GetCoins() >= valueUpgradeHealper)
                {
                    valueEmptyText[0].color = Color.white;
                }
                else
                {
                    valueEmptyText[0].color = Color.red;
                }
            }
            else
            {
                valueEmptyCoins[0].SetActive(false);
            }

            if (PlayerPrefs.GetString("storeHelperAreaPig") == "False")
            {
                valueEmptyCoins[1].SetActive(true);

                if (GamePlayerPreference.GetCoins() >= valueUpgradeHealperAreaPig)
                {
                    valueEmptyText[1].color = Color.white;
                }
                else
                {
                    valueEmptyText[1].color = Color.red;
                }
            }
            else
            {
                valueEmptyCoins[1].SetActive(false);
            }
        }

        /// <summary>
        /// Bound to OnRewardSeedWether: passes valueSeeds to GamePlayerPreference.SetCoins, resets
        /// the watering price label in red, hides arrowPlantation and then calls gm.WhaterTutorial,
        /// so gm must be assigned.
        /// </summary>
        private void RewardSeedWhater()
        {
            GamePlayerPreference.SetCoins(valueSeeds);
            textValueSeeds.color = Color.red;
            textValueSeeds.text = valueSeeds.ToString();
            arrowPlantation.SetActive(false);
            gm.WhaterTutorial();
        }

        /// <summary>
        /// Bound to OnRewardSeed; same as RewardSeedWhater for the food price, without the arrow or
        /// tutorial calls.
        /// </summary>
        private void RewardSeed()
        {
            GamePlayerPreference.SetCoins(valueSeedsSaleFood);
            textValueSeedsSaleFood.color = Color.red;
            textValueSeedsSaleFood.text = valueSeedsSaleFood.ToString();
        }

        /// <summary>
        /// Bound to OnUpgradeBarnReward. Raises the barn level, calls gm.BarnUpgrade and recolors
        /// the price against valueUpgradeBarn. Unlike BuyBarnUpgrade it leaves the price undoubled
        /// and saves the level under "SaveUpgradeTemp", not "CheckBarn".
        /// </summary>
        private void BarnUpgradeReward()
        {
            numberBarnAtual++;
            gm.BarnUpgrade();
            textNumberBarn.text = "Barn " + numberBarnAtual.ToString();
            GamePlayerPreference.SetCoins(valueUpgradeBarn);

            if (GamePlayerPreference.GetCoins() < valueUpgradeBarn)
            {
                textValueUpgrade.color = Color.red;
            }
            else
            {
                textValueUpgrade.color = Color.white;
            }

            SaveBarn();
            CheckCoins();
        }

        /// <summary>
        /// Bound to OnRewardHelper. Raises the helper level by one and shows the label at the new
        /// level, so that level must exist in textUpgrades. Until "SaveBuyHelperReward" exists each
        /// call also counts a click: the first keeps the arrow hidden, the second and later show
        /// it.
        /// </summary>
        public void BuyHelperReward()
        {
            if (!PlayerPrefs.HasKey("SaveBuyHelperReward"))
            {
                contableClick++;
                SaveContableClick();

                if (contableClick < 2)
                {
                    arrow.SetActive(false);
                }
                else
                {
                    arrow.SetActive(true);
                }
            }


            // textValueHealper shows double the upgrade price and the upgrade label shows the
            // base, so with valueUpgradeHealper 300 the labels read the MoneyConvert forms of 600
            // and 300.
            textValueHealper.text = MoneyConvert.Convert(valueUpgradeHealper * 2);
            textValueUpgradeHealper.text = MoneyConvert.Convert(valueUpgradeHealper);
            helperObject.SetActive(true);
            textUpgrades[0].SetActive(false);
            textUpgrades[1].SetActive(false);
            // The level is saved before it is used as an index, so the stored value matches the
            // label shown.
            savebuyHealper++;
            SaveBuyHealper();
            textUpgrades[savebuyHealper].SetActive(true);
            buttonBuy.gameObject.SetActive(false);
            buttonUpgrade.gameObject.SetActive(true);
            helperObject.SetActive(true);
            buttonMaxHelperOne.SetActive(false);
            particleUpHelper.Play();
        }

        /// <summary>
        /// Bound to OnRewardHelperAreaPig; area-pig counterpart of BuyHelperReward, with its own
        /// level, click count and keys but the same shared arrow.
        /// </summary>
        public void BuyHelperAreaPigReward()
        {
            if (!PlayerPrefs.HasKey("SaveBuyHelperAreaPigReward"))
            {
                contableClickAreaPig++;
                SaveContableClickAreaPig();

                if (contableClickAreaPig < 2)
                {
                    arrow.SetActive(false);
                }
                else
                {
                    arrow.SetActive(true);
                }
            }

            textValueHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig * 2);
            textValueUpgradeHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig);
            helperObjectAreaPig.SetActive(true);
            textUpgradesAreaPig[0].SetActive(false);
            textUpgradesAreaPig[1].SetActive(false);
            savebuyHealperAreaPig++;
            SaveBuyHealperAreaPig();
            textUpgradesAreaPig[savebuyHealperAreaPig].SetActive(true);
            buttonBuyAreaPig.gameObject.SetActive(false);
            buttonUpgradeAreaPig.gameObject.SetActive(true);
            helperObjectAreaPig.SetActive(true);
            buttonMax.SetActive(false);
            particleUpHelperAreaPig.Play();
        }
        /// <summary>
        /// Bound to OnRewardHelperUpgrade. Moving to level 1 triples valueUpgradeHealper for the
        /// next step and keeps "HelperUpdated" at "False"; any other new level shows MAX, hides the
        /// upgrade button and sets the flag to "True". With a base of 300, level 1 sets the price
        /// to 900 and the upgrade label to 900 + 500 = 1400. The tripled price lives in memory
        /// only.
        /// </summary>
        public void BuyUpgradeHelper()
        {
            savebuyHealper++;
            SaveBuyHealper();
            textUpgrades[savebuyHealper].SetActive(true);

            if (savebuyHealper == 1)
            {
                // The click count is set directly here, to 3 at level 1 and 6 at MAX, and saved
                // under "ArrowStore".
                contableClick = 3;
                SaveContableClick();
                valueUpgradeHealper *= 3;
                textValueHealper.text = MoneyConvert.Convert(valueUpgradeHealper);
                textValueUpgradeHealper.text = MoneyConvert.Convert(valueUpgradeHealper + 500);
                PlayerPrefs.SetString("HelperUpdated", "False");
            }
            else
            {
                contableClick = 6;
                SaveContableClick();
                textValueUpgradeHealper.text = "MAX";
                buttonUpgrade.gameObject.SetActive(false);
                // Only the last upgrade makes the next LoadBuy treat the helper as fully upgraded
                // and select textUpgrades[2].
                PlayerPrefs.SetString("HelperUpdated", "True");
            }

            particleUpHelper.Play();
            arrow.SetActive(false);
            buttonAdsUpgrade.SetActive(true);
            // CheckCoins runs after the flag is written, so reaching MAX hides this helper's coin
            // indicator at once.
            CheckCoins();
        }

        /// <summary>
        /// Bound to OnRewardHelperUpgradeAreaPig; area-pig counterpart of BuyUpgradeHelper using
        /// "storeHelperAreaPig", so a base of 400 becomes 1200 with an upgrade label of 1700.
        /// </summary>
        public void BuyUpgradeHelperAreaPig()
        {
            savebuyHealperAreaPig++;
            SaveBuyHealperAreaPig();
            textUpgradesAreaPig[savebuyHealperAreaPig].SetActive(true);

            if (savebuyHealperAreaPig == 1)
            {
                contableClickAreaPig = 3;
                SaveContableClickAreaPig();
                valueUpgradeHealperAreaPig *= 3;
                textValueHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig);
                textValueUpgradeHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig + 500);
                PlayerPrefs.SetString("storeHelperAreaPig", "False");
            }
            else
            {
                contableClickAreaPig = 6;
                SaveContableClickAreaPig();
                textValueUpgradeHealperAreaPig.text = "MAX";
                buttonUpgradeAreaPig.gameObject.SetActive(false);
                PlayerPrefs.SetString("storeHelperAreaPig", "True");
            }

            particleUpHelperAreaPig.Play();
            arrow.SetActive(false);
            buttonAdsUpgradeAreaPig.SetActive(true);
            CheckCoins();
        }

        /// <summary>
        /// Charges the price shown, then doubles it, so a base of 500 charges 500 and then labels
        /// the next upgrade at 1000.
        /// </summary>
        public void BuyBarnUpgrade()
        {
            textValueUpgrade.text = MoneyConvert.Convert(valueUpgradeBarn * 2);
            // The label shows the current level moving to the next, but numberBarnAtual itself is
            // not raised here.
            textNumberBarn.text = "Barn " + numberBarnAtual.ToString() + " => " + (numberBarnAtual + 1).ToString();
            particleUpBarn.Play();
            GamePlayerPreference.RemoveCoins(valueUpgradeBarn);
            valueUpgradeBarn *= 2;

            // The balance left after paying is compared with the doubled price: from a base of
            // 500, 800 coins left is under 1000 and turns red.
            if (GamePlayerPreference.GetCoins() < valueUpgradeBarn)
            {
                textValueUpgrade.color = Color.red;
            }
            else
            {
                textValueUpgrade.color = Color.white;
            }

            CheckCoins();
            // With "CheckBarnUpdate" at "True", PoweUPBarn.Start shows "CheckBarnStore" rather
            // than the "CheckBarn" value written next.
            PlayerPrefs.SetString("CheckBarnUpdate", "True");
            PlayerPrefs.SetInt("CheckBarn", numberBarnAtual);
        }

        /// <summary>
        /// First purchase of the main helper: enables gm.healpers[0], gives it level savebuyHealper
        /// + 1 from the value held before the reset below, and starts its coroutine. The saved
        /// level then becomes 0, and the buy button stays visible but disabled.
        /// </summary>
        public void BuyHealper()
        {
            gm.healpers[0].SetActive(true);
            gm.healpers[0].GetComponent<HelperController>().helperLevel = savebuyHealper + 1;
            gm.healpers[0].GetComponent<HelperController>().StartCorout();

            textValueHealper.text = valueBuyHelper.ToString();

            helperObject.SetActive(true);
            textUpgrades[0].SetActive(false);
            savebuyHealper = 0;
            SaveBuyHealper();
            textUpgrades[0].SetActive(true);
            buttonBuy.gameObject.SetActive(true);
            buttonBuy.GetComponent<Button>().interactable = false;
            GamePlayerPreference.RemoveCoins(valueBuyHelper);

            // The red limit is the price plus 100: with a price of 200, 250 coins left shows red
            // and 300 shows white.
            if (GamePlayerPreference.GetCoins() < valueBuyHelper + 100)
            {
                textValueHealper.color = Color.red;
            }
            else
            {
                textValueHealper.color = Color.white;
            }

            buttonUpgrade.gameObject.SetActive(false);
            buttonMaxHelperOne.SetActive(true);
            helperObject.SetActive(false);
            particleUpHelper.Play();
            arrow.SetActive(false);
            CheckCoins();
            PlayerPrefs.SetString("IgnoreReward", "False");
        }

        /// <summary>
        /// Area-pig counterpart of BuyHealper, using gm.areaPigHelper[0]; the red limit is the
        /// price plus 1000, and it finishes with a sound.
        /// </summary>
        public void BuyHealperAreaPig()
        {
            gm.areaPigHelper[0].SetActive(true);
            gm.areaPigHelper[0].GetComponent<HelperAreaPig>().helperLevel = savebuyHealperAreaPig + 1;
            gm.areaPigHelper[0].GetComponent<HelperAreaPig>().StartCorout();

            textValueHealperAreaPig.text = valueBuyHelperAreaPig.ToString();

            helperObjectAreaPig.SetActive(true);
            textUpgradesAreaPig[0].SetActive(false);
            savebuyHealperAreaPig = 0;
            SaveBuyHealperAreaPig();
            textUpgradesAreaPig[0].SetActive(true);
            buttonBuyAreaPig.gameObject.SetActive(true);
            buttonBuyAreaPig.GetComponent<Button>().interactable = false;
            GamePlayerPreference.RemoveCoins(valueBuyHelperAreaPig);

            if (GamePlayerPreference.GetCoins() < valueBuyHelperAreaPig + 1000)
            {
                textValueHealperAreaPig.color = Color.red;
            }
            else
            {
                textValueHealperAreaPig.color = Color.white;
            }

            buttonUpgradeAreaPig.gameObject.SetActive(false);
            buttonMax.SetActive(true);
            helperObjectAreaPig.SetActive(false);
            particleUpHelperAreaPig.Play();
            arrow.SetActive(false);
            PlayerPrefs.SetString("ignoreRewardAreaPig", "False");
            SoundManager.Play("SomEspecial");
        }
        /// <summary>
        /// Charges the current upgrade price, then gives the first active HelperController found
        /// the level savebuyHealper + 2 and restarts it with StopHelper and StartCorout; with
        /// savebuyHealper at 0 the helper goes to level 2. FindObjectOfType skips inactive objects
        /// and searches again on each of the three calls.
        /// </summary>
        public void UpgradeHealper()
        {
            particleUpHelper.Play();
            GamePlayerPreference.RemoveCoins(valueUpgradeHealper);

            // The price compared here is the one just charged; this method does not change it.
            if (GamePlayerPreference.GetCoins() < valueUpgradeHealper)
            {
                textValueUpgradeHealper.color = Color.red;
            }
            else
            {
                textValueUpgradeHealper.color = Color.white;
            }

            FindObjectOfType<HelperController>().helperLevel = savebuyHealper + 2;
            FindObjectOfType<HelperController>().StopHelper();
            FindObjectOfType<HelperController>().StartCorout();

            CheckCoins();


        }

        /// <summary>
        /// Area-pig counterpart of UpgradeHealper, acting on the first active HelperAreaPig.
        /// </summary>
        public void UpgradeHealperAreaPig()
        {
            particleUpHelperAreaPig.Play();
            GamePlayerPreference.RemoveCoins(valueUpgradeHealperAreaPig);

            if (GamePlayerPreference.GetCoins() < valueUpgradeHealperAreaPig)
            {
                textValueUpgradeHealperAreaPig.color = Color.red;
            }
            else
            {
                textValueUpgradeHealperAreaPig.color = Color.white;
            }

            FindObjectOfType<HelperAreaPig>().helperLevel = savebuyHealperAreaPig + 2;
            FindObjectOfType<HelperAreaPig>().StopHelper();
            FindObjectOfType<HelperAreaPig>().StartCorout();

            CheckCoins();
        }

        /// <summary>
        /// Spends valueSeeds seeds, adds 30 to gm.numberSementes and saves them, raises
        /// OnWhethering and closes the store. The color uses the balance after paying: a price of
        /// 50 with 80 seeds leaves 30, so red.
        /// </summary>
        public void BuySeeds()
        {
            GamePlayerPreference.RemoveSeeds(valueSeeds);

            if (GamePlayerPreference.GetNumberSeeds() < valueSeeds)
            {
                textValueSeeds.color = Color.red;
            }
            else
            {
                textValueSeeds.color = Color.white;
            }

            textValueSeeds.text = MoneyConvert.Convert(valueSeeds);
            gm.numberSementes += 30;
            gm.SaveSeeds();
            SoundManager.Play("Botao");
            GraphicsController.OnWhethering?.Invoke();
            DesativeStore();
        }

        /// <summary>
        /// Same flow as BuySeeds for the food price, raising OnThrowFood and adding nothing to gm.
        /// </summary>
        public void BuySeedsSaleFood()
        {
            GamePlayerPreference.RemoveSeeds(valueSeedsSaleFood);

            if (GamePlayerPreference.GetNumberSeeds() < valueSeedsSaleFood)
            {
                textValueSeedsSaleFood.color = Color.red;
            }
            else
            {
                textValueSeedsSaleFood.color = Color.white;
            }

            textValueSeedsSaleFood.text = MoneyConvert.Convert(valueSeedsSaleFood);
            SoundManager.Play("Botao");
            GraphicsController.OnThrowFood?.Invoke();
            DesativeStore();
        }

        /// <summary>
        /// Closes both store panels, clears playerInMarket and turns ItemPool.canHit back on,
        /// undoing what AtiveStore sets.
        /// </summary>
        public void DesativeStore()
        {
            UIBarnStore.SetActive(false);
            UIBarnStorePlayer.SetActive(false);
            SoundManager.Play("Botao");

            // FindObjectOfType throws if no GameManager exists; the ItemPool is guarded as in
            // AtiveStore.
            FindObjectOfType<GameManager>().playerInMarket = false;
            if (FindObjectOfType<ItemPool>())
            {
                FindObjectOfType<ItemPool>().canHit.SetActive(true);
            }
            handTap.SetActive(false);
        }

        /// <summary>
        /// Bound to OnAtiveStore. Once "Tutorial" exists only the player panel opens. Before that,
        /// a saveTutorial of 1 opens the player panel with the hand prompt, and any other value
        /// opens the full store, marks the player as in the market and turns off ItemPool.canHit
        /// until DesativeStore.
        /// </summary>
        private void AtiveStore()
        {
            if (PlayerPrefs.HasKey("Tutorial"))
            {
                UIBarnStorePlayer.SetActive(true);
            }
            else
            {
                if (saveTutorial == 1)
                {
                    UIBarnStorePlayer.SetActive(true);
                    handTap.SetActive(true);
                }
                else
                {
                    UIBarnStorePlayer.SetActive(false);
                    UIBarnStore.SetActive(true);
                    FindObjectOfType<GameManager>().playerInMarket = true;

                    if (FindObjectOfType<ItemPool>())
                    {
                        FindObjectOfType<ItemPool>().canHit.SetActive(false);
                    }
                }
            }

        }

        /// <summary>
        /// Restores the store UI from PlayerPrefs at Start: barn label and price, each helper's
        /// level and buttons, and the seed prices. For the barn it also turns "UpdateBarn" into
        /// "CheckBarnUpdate", which PoweUPBarn.Start reads.
        /// </summary>
        private void LoadBuy()
        {
            // Barn
            if (PlayerPrefs.GetString("UpdateBarn").Equals("True"))
            {
                PlayerPrefs.SetString("CheckBarnUpdate", "True");
                // After an update the label shows double the base price, so a base of 500 reads as
                // 1000.
                textValueUpgrade.text = MoneyConvert.Convert(valueUpgradeBarn * 2);
                textNumberBarn.text = "Barn " + numberBarnAtual.ToString() + " => " + (numberBarnAtual + 1).ToString();
            }
            else
            {
                PlayerPrefs.SetString("CheckBarnUpdate", "False");
                textNumberBarn.text = "Barn " + numberBarnAtual.ToString();
                textValueUpgrade.text = MoneyConvert.Convert(valueUpgradeBarn);
            }

            if (GamePlayerPreference.GetCoins() < valueUpgradeBarn)
            {
                textValueUpgrade.color = Color.red;
            }
            else
            {
                textValueUpgrade.color = Color.white;
            }

            // Helper One: the saved level comes back, or the inspector's when none is saved.
            savebuyHealper = PlayerPrefs.GetInt("SaveBuyHealper", savebuyHealper);
            // The flag takes precedence over the saved level: at "True" the last label,
            // textUpgrades[2], is shown whatever savebuyHealper holds.
            if (PlayerPrefs.GetString("HelperUpdated").Equals("True"))
            {
                arrow.SetActive(true);
                textValueHealper.text = MoneyConvert.Convert(valueUpgradeHealper * 2);
                textValueUpgradeHealper.text = MoneyConvert.Convert(valueUpgradeHealper * 2);
                buttonBuy.gameObject.SetActive(false);
                helperObject.SetActive(true);
                textUpgrades[0].SetActive(false);
                textUpgrades[1].SetActive(false);
                textUpgrades[2].SetActive(true);

            }
            else if (savebuyHealper == 0)
            {
                // Level 0 shows the buy button, hides the helper panel and puts the base price on
                // both labels.
                textValueHealper.text = MoneyConvert.Convert(valueUpgradeHealper);
                textValueUpgradeHealper.text = MoneyConvert.Convert(valueUpgradeHealper);
                helperObject.SetActive(false);
                buttonBuy.gameObject.SetActive(true);
            }
            else
            {
                // Levels 1 and 2 without the flag: double price on the first label and the base on
                // the upgrade label.
                textValueHealper.text = MoneyConvert.Convert(valueUpgradeHealper * 2);
                textValueUpgradeHealper.text = MoneyConvert.Convert(valueUpgradeHealper);
                helperObject.SetActive(true);
                textUpgrades[0].SetActive(false);
                textUpgrades[1].SetActive(false);
                // The level must be 1 or 2 to index textUpgrades.
                textUpgrades[savebuyHealper].SetActive(true);
                buttonBuy.gameObject.SetActive(false);
            }

            // Helper AreaPig
            savebuyHealperAreaPig = PlayerPrefs.GetInt("SaveBuyHealperAreaPig", savebuyHealperAreaPig);
            // Same three cases as the main helper, driven by "storeHelperAreaPig" and the area-pig
            // level.
            if (PlayerPrefs.GetString("storeHelperAreaPig").Equals("True"))
            {
                arrow.SetActive(true);
                textValueHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig * 2);
                textValueUpgradeHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig * 2);
                buttonBuyAreaPig.gameObject.SetActive(false);
                helperObjectAreaPig.SetActive(true);
                textUpgradesAreaPig[0].SetActive(false);
                textUpgradesAreaPig[1].SetActive(false);
                textUpgradesAreaPig[2].SetActive(true);
            }
            else if (savebuyHealperAreaPig == 0)
            {
                textValueHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig);
                textValueUpgradeHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig);
                helperObjectAreaPig.SetActive(false);
                buttonBuyAreaPig.gameObject.SetActive(true);
            }
            else
            {
                textValueHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig * 2);
                textValueUpgradeHealperAreaPig.text = MoneyConvert.Convert(valueUpgradeHealperAreaPig);
                helperObjectAreaPig.SetActive(true);
                textUpgradesAreaPig[0].SetActive(false);
                textUpgradesAreaPig[1].SetActive(false);
                textUpgradesAreaPig[savebuyHealperAreaPig].SetActive(true);
                buttonBuyAreaPig.gameObject.SetActive(false);
            }

            // Store Seeds
            if (GamePlayerPreference.GetNumberSeeds() < valueSeeds)
            {
                textValueSeeds.color = Color.red;
            }
            else
            {
                textValueSeeds.color = Color.white;
            }

            if (GamePlayerPreference.GetNumberSeeds() < valueSeedsSaleFood)
            {
                textValueSeedsSaleFood.color = Color.red;
            }
            else
            {
                textValueSeedsSaleFood.color = Color.white;
            }

            textValueSeeds.text = MoneyConvert.Convert(valueSeeds);
            textValueSeedsSaleFood.text = MoneyConvert.Convert(valueSeedsSaleFood);

            saveTutorial = PlayerPrefs.GetInt("TutorialStore");


        }

        public void SaveUpgradeHealper()
        {
            PlayerPrefs.SetInt("SaveUpgradeHealper", savebuyHealper);
        }

        public void SaveUpgradeHealperAreaPig()
        {
            PlayerPrefs.SetInt("SaveUpgradeHealperAreaPig", savebuyHealperAreaPig);
        }

        /// <summary>
        /// LoadBuy reads this key back into savebuyHealper on the next start.
        /// </summary>
        public void SaveBuyHealper()
        {
            PlayerPrefs.SetInt("SaveBuyHealper", savebuyHealper);
        }

        public void SaveBuyHealperAreaPig()
        {
            PlayerPrefs.SetInt("SaveBuyHealperAreaPig", savebuyHealperAreaPig);
        }

        public void SaveContableClick()
        {
            PlayerPrefs.SetInt("ArrowStore", contableClick);
        }

        public void SaveContableClickAreaPig()
        {
            PlayerPrefs.SetInt("ArrowStoreAreaPig", contableClickAreaPig);
        }

        public void SaveBarn()
        {
            PlayerPrefs.SetInt("SaveUpgradeTemp", numberBarnAtual);
        }

        /// <summary>
        /// Swaps the hand prompt and player panel for the full store panel; it writes no
        /// PlayerPrefs and leaves saveTutorial unchanged.
        /// </summary>
        public void SaveTutorial()
        {
            handTap.SetActive(false);
            UIBarnStorePlayer.SetActive(false);
            UIBarnStore.SetActive(true);
        }


        /// <summary>
        /// Clears every delegate bound in Start so later invocations cannot reach this destroyed
        /// component.
        /// </summary>
        private void OnDestroy()
        {
            OnAtiveStore = null;
            OnUpgradeBarnReward = null;
            OnRewardHelper = null;
            OnRewardHelperUpgrade = null;
            OnRewardSeed = null;
            OnRewardSeedWether = null;
            OnRewardHelperAreaPig = null;
            OnRewardHelperUpgradeAreaPig = null;
        }
    }
}
