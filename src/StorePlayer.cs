/*
 * Sells player upgrades: extra hands, speed steps and rope levels. A purchase subtracts its price
 * from GameManager.Instance.numbCoins, writes the new level to PlayerPrefs, redraws the three
 * GameManager coin labels and calls SaveCoins. Hand and speed purchases raise the static
 * OnRewardNumberRope and OnRewarSpeed events for other scripts. While saved Money is at least 100,
 * a hand-tap hint moves up and down. CheckCoins restarts that tween at the end of each cycle, and
 * Update resumes polling once the cycle stops. Awake sets Instance and OnDestroy clears it.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace FarmMerge
{
    public class StorePlayer : MonoBehaviour
    {
        /// <summary>
        /// Raised by BuyVelocityPlayer after a speed upgrade, while OnRewardNumberRope is raised by
        /// NumberRope after a hand is bought. Both are invoked with ?. so having no listeners is
        /// allowed.
        /// </summary>
        public static Action OnRewarSpeed;
        public static Action OnRewardNumberRope;
        
        public static StorePlayer Instance;
        [SerializeField] private GameObject[] valueCoinsEmpty;

        [SerializeField] private TextMeshProUGUI[] valueCoinsEmptyText;

        [Header("STORE")] 
        [SerializeField] private GameObject iconStore;
        [SerializeField] private TextMeshProUGUI textvalueUpgrade;
        [SerializeField] private TextMeshProUGUI textvalueVelocity;
        [SerializeField] private int valueVelocity;
        [SerializeField] private int valueUpgradeVelocity;
        /// <summary>
        /// Lowered by 0.135 on each speed upgrade, shown in textvalueVelocity and saved under
        /// VelocityPlayer.
        /// </summary>
        public float valueSpeedPlayer;
        [SerializeField] private ParticleSystem particleUpSpeedPlayer;
        [Header("UpgradeRope")]
        public GameObject handTap;
        [SerializeField] private TextMeshProUGUI textvalueUpgradeRope;
        [SerializeField] private TextMeshProUGUI textValueSizeRope;
        [SerializeField] private int valueSizeRope;
        
        /// <summary>
        /// Number of hands bought. BuyVecityPlayer picks its price tier from it, and the count is
        /// saved under CountableHand.
        /// </summary>
        public int countableHand;
        public int valueUpgradeRope;
        /// <summary>
        /// True while the hand-tap tween loop runs. While it is false, Update calls CheckCoins
        /// every frame.
        /// </summary>
        bool checkCoins;

        private void Awake()
        {
            Instance = this;
        }

        private void Start()
        {
            CheckCoins();
            textvalueUpgrade.text = $"{valueUpgradeVelocity}";
            textvalueVelocity.text = $"{valueSpeedPlayer}";
            
            // Needs GameManager.Instance to be set by now. The coroutine runs on this component,
            // so it stops if this object is disabled or destroyed.
            StartCoroutine(GameManager.Instance.ColdownNewSpine());
        }

        private void Update()
        {
            if (checkCoins == false)
            {
                CheckCoins();
            }
        }

        /// <summary>
        /// With Money at 100 or more, this shows the hint and tweens it to world Y 0 and then back
        /// to Y 125, taking 0.7 s each way. The second tween's callback calls CheckCoins again, so
        /// the cycle repeats while Money stays high. Below 100 it hides the hint and clears
        /// checkCoins, which hands polling back to Update.
        /// </summary>
        void CheckCoins()
        {
            if (PlayerPrefs.GetInt("Money") >= 100)
            {
                checkCoins = true;
                handTap.SetActive(true);
                handTap.transform.DOMoveY(0, .7f).OnComplete(() =>
                {
                    handTap.transform.DOMoveY(125, .7f).OnComplete(() =>
                    {
                        if (checkCoins)
                        {
                            CheckCoins();
                            Debug.Log("Sucess");
                        }
                    });
                });
                
            }
            else
            {
                checkCoins = false;
                handTap.SetActive(false);
                
            } 
        }


        /// <summary>
        /// The price and reward depend on countableHand. Up to 3, it adds a hand for 100 coins and
        /// raises OnRewardNumberRope. At 5 or 7, a speed upgrade costs 250 or 2500, and any other
        /// count costs 7000. For example, with countableHand 2 and 500 coins, the count becomes 3
        /// and coins drop to 400. The speed branches leave countableHand unchanged.
        /// </summary>
        public void BuyVecityPlayer()
        {
            if (StorePlayer.Instance.countableHand < 3)
            {
                StorePlayer.Instance.countableHand += 1;
                GameManager.Instance.numbCoins -= 100;
                NumberRope();
                
                SaveCountableHand();
               
            }
            else if (StorePlayer.Instance.countableHand == 3)
            {
                StorePlayer.Instance.countableHand += 1;
                GameManager.Instance.numbCoins -= 100;
                NumberRope();
                
                SaveCountableHand();
                

            }
            
            else if (StorePlayer.Instance.countableHand == 5)
            {
                // The upgrade is counted and saved before BuyVelocityPlayer shows it and lights the
                // neons, and the speed is saved once BuyVelocityPlayer has lowered it.
                valueUpgradeVelocity += 1;
                SaveUpgradeVelocityPlayer();
                BuyVelocityPlayer();
                SaveVelocityPlayer();
                GameManager.Instance.numbCoins -= 250;
            }
            else if (StorePlayer.Instance.countableHand == 7)
            {
                valueUpgradeVelocity += 1;
                SaveUpgradeVelocityPlayer();    
                BuyVelocityPlayer();
                SaveVelocityPlayer();
                GameManager.Instance.numbCoins -= 2500;
            }
            else
            {
                valueUpgradeVelocity += 1;
                SaveUpgradeVelocityPlayer();    
                BuyVelocityPlayer();
                SaveVelocityPlayer();
                GameManager.Instance.numbCoins -= 7000;
            }
            
            GameManager.Instance.textCoins.text = $"{GameManager.Instance.numbCoins}";
            GameManager.Instance.textCoins1.text = $"{GameManager.Instance.numbCoins}";
            GameManager.Instance.textCoins2.text = $"{GameManager.Instance.numbCoins}";
            
            
            
            
            GameManager.Instance.SaveCoins();
        }
        
        /// <summary>
        /// Below level 2, this charges 200 and raises valueUpgradeRope. At level 2 it only shows
        /// MAX and charges nothing. For example, level 1 with 300 coins becomes level 2 with 100
        /// coins. In both cases the levels and coins are saved and the neon display is refreshed.
        /// </summary>
        public void BuySizeRope()
        {
            if (valueUpgradeRope == 2)
            {
                textValueSizeRope.text = "MAX";
            }
            else
            {
                GameManager.Instance.numbCoins -= 200;
                valueUpgradeRope++;
            }
            
            SaveSizeRope();
            SaveUpgradeRope();
            GameManager.Instance.textCoins.text = $"{GameManager.Instance.numbCoins}";
            GameManager.Instance.textCoins1.text = $"{GameManager.Instance.numbCoins}";
            GameManager.Instance.textCoins2.text = $"{GameManager.Instance.numbCoins}";
            LoadBuy();
            GameManager.Instance.SaveCoins();
        }

        /// <summary>
        /// Applies one speed step. It redraws both labels, hides iconStore, has GameManager apply
        /// the speed through UpSpeedVelocity, raises OnRewarSpeed and refreshes the neons. Callers
        /// save the values before and after this call.
        /// </summary>
        void BuyVelocityPlayer()
        {
            // Example: a speed of 1.0 becomes 0.865, and the next upgrade makes it 0.73.
            valueSpeedPlayer = valueSpeedPlayer - 0.135f;
            textvalueVelocity.text = $"{valueSpeedPlayer}";
            textvalueUpgrade.text = $"{valueUpgradeVelocity}";

            iconStore.SetActive(false);
            GameManager.Instance.UpSpeedVelocity();
            OnRewarSpeed?.Invoke();
            LoadBuy();
        }

        void NumberRope()
        {
            OnRewardNumberRope?.Invoke();
        }
        
        void LoadBuy()
        {
            StooreNeon.instance.CheckSpeed();
        }
        
        public void SaveCountableHand()
        {
            PlayerPrefs.SetInt("CountableHand", StorePlayer.Instance.countableHand);
        }

        void SaveUpgradeVelocityPlayer()
        {
            PlayerPrefs.SetInt("UpgradeVelocityPlayer", valueUpgradeVelocity);
        }

        void SaveVelocityPlayer()
        {
            PlayerPrefs.SetFloat("VelocityPlayer", valueSpeedPlayer);
        }
        void SaveUpgradeRope()
        {
            PlayerPrefs.SetInt("UpgradeRope", valueUpgradeRope);
        }
        void SaveSizeRope()
        {
            PlayerPrefs.SetInt("SizeRope", valueSizeRope);    
        }

        void SaveSpeedPlayer()
        {
            PlayerPrefs.SetFloat("SpeedPlayer", valueSpeedPlayer);
        }


        /// <summary>
        /// Shows every coin placeholder object and writes the current numbCoins into each coin
        /// label.
        /// </summary>
        public void AtiveStore()
        {
            foreach (var coins in valueCoinsEmpty)
            {
                coins.SetActive(true);
            }

            
            foreach (var coinsText in valueCoinsEmptyText)
            {
                coinsText.text = $"{GameManager.Instance.numbCoins}";
            }
        }

        public void DesativeStore()
        {
            foreach (var coins in valueCoinsEmpty)
            {
                coins.SetActive(false);
            }
        }

        /// <summary>
        /// Clears Instance so nothing reaches this store after it is destroyed.
        /// </summary>
        void OnDestroy()
        {
            Instance = null;
        }
        
    }
}
