/*
 * Sells and equips cosmetic items for the player. A Button* method buys one item when saved Money
 * covers its price. It subtracts the price from PlayerPrefs Money and from gm.numbCoins, sets the
 * item's confirmed flag, shows its shadow marker, redraws and saves the coins, and rechecks
 * SkinSupreme. Methods named after an item, such as Belt or BootBrown, equip it when its flag is
 * set and otherwise fall back to the purchase. Load* methods restore saved state without charging.
 * ButtonLoadSkinSupreme starts WinSkin, which reapplies owned items one second apart and then
 * returns control to the player.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace FarmMerge
{
    public class UIStoreSkin : MonoBehaviour
    {
        public static UIStoreSkin Instance;
        
        /// <summary>
        /// Coins are subtracted, shown and saved through this GameManager, so it must be assigned
        /// before any purchase.
        /// </summary>
        public GameManager gm;
        [SerializeField] private GameObject[] valueCoinsEmpty;

        [SerializeField] private TextMeshProUGUI[] valueCoinsEmptyText;
        
        bool checkCoins;
        
        [Header("STORE")] 
        [SerializeField] private GameObject storeSkin;
        [SerializeField] private GameObject spin;
        [Header("VALUE CLOTHING")] 
        [SerializeField] private TextMeshProUGUI[] valueText;
        
        [Header("BELT")] 
        [SerializeField] private GameObject[] confirmedBuySkin;
        
        [Header("GLASSES")] 
        [SerializeField] private GameObject[] confirmedBuyRoullet;
        
        [Header("CLOTHING COLOR CHANGE")] 
        [SerializeField] private int[] ValueChangeColor;
        /// <summary>
        /// Markers per colour, in the same order. ChangeColorYellow and ChangeColorPiscodelic keep
        /// only the chosen one visible.
        /// </summary>
        [SerializeField] private GameObject[] shadowBuyChangeColor;
        
        [Header("ACESSORIES")]
        [SerializeField] private int[] valueIdependentAcessories;
        /// <summary>
        /// Index 0 marks the belt and index 1 marks the glasses.
        /// </summary>
        [SerializeField] private GameObject[] shadowBuyAcessories;
        
        [Header("HAT")]
        [SerializeField] private int[] valueHatSkin;
        /// <summary>
        /// Hat markers in the same order as the hat prices. Equipping one hat clears the other two.
        /// </summary>
        [SerializeField] private GameObject[] shadowBuyHatSkin;


        [Header("BOOT SKIN")] 
        [SerializeField] private int[] valueBootSkin;
        [SerializeField] private GameObject[] shadowBuyBootSkin;
        /// <summary>
        /// 1 for the black boot and 2 for the brown one. It is saved under saveBoot and read back
        /// by LoadBoot.
        /// </summary>
        int saveBoot;

        [Header("POP UP SKIN")] 
        [SerializeField] private GameObject popUPSkin;
        /// <summary>
        /// SkinSupreme shows this while any required item is missing and hides it once all are
        /// owned.
        /// </summary>
        [SerializeField] private GameObject blockSkinSupreme;
        /// <summary>
        /// LoadSkinSupreme shows this once AvaibleMinigames reaches 3, a value that
        /// ButtonLoadSkinSupreme sets.
        /// </summary>
        [SerializeField] private GameObject shadowSkinSupreme;
        
        private int countableStore;
        
        void Awake()
        {
            Instance = this;
        }
        
        /// <summary>
        /// The store starts hidden, and AtiveStore shows it.
        /// </summary>
        private void Start()
        {
            storeSkin.SetActive(false);
            
            CheckCoins();
            valueText[0].text = $"{valueIdependentAcessories[0]}";
            valueText[1].text = $"{valueIdependentAcessories[1]}";
            valueText[2].text = $"{valueIdependentAcessories[2]}";
            valueText[3].text = $"{valueIdependentAcessories[3]}";
            valueText[4].text = $"{valueIdependentAcessories[4]}";
            
            valueText[5].text = $"{valueBootSkin[0]}";
            valueText[6].text = $"{valueBootSkin[1]}";
         
            valueText[7].text = $"{valueHatSkin[0]}";
            valueText[8].text = $"{valueHatSkin[1]}";
            valueText[9].text = $"{valueHatSkin[2]}";
        }

        /// <summary>
        /// Opens the supreme-skin pop-up first. It then hides blockSkinSupreme only when five
        /// things are owned: a colour change, the belt (confirmedBuySkin0), the glasses
        /// (confirmedBuyRoullet), at least one of the three hats, and a boot. For example, colour,
        /// belt, glasses, the miner's helmet and the brown boot hide the block, while the same set
        /// without glasses shows it and logs a message. Missing keys read as 0, so a fresh save
        /// keeps the block visible.
        /// </summary>
        public void SkinSupreme()
        {
            popUPSkin.SetActive(true);
            if (PlayerPrefs.GetInt("confirmedBuyChangeColor") == 1)
            {
                if (PlayerPrefs.GetInt("confirmedBuySkin0") == 1)
                {
                    if (PlayerPrefs.GetInt("confirmedBuyRoullet") == 1)
                    {
                        if (PlayerPrefs.GetInt("confirmedBuyHat0") == 1 ||
                            PlayerPrefs.GetInt("confirmedBuyHat1") == 1 ||
                            PlayerPrefs.GetInt("confirmedBuyHat2") == 1)
                        {
                            if (PlayerPrefs.GetInt("confirmedBuyBootSkin") == 1)
                            {
                                blockSkinSupreme.SetActive(false);
                            }
                            else
                            {
                                Debug.Log("Você ainda não acabou a loja");
                                blockSkinSupreme.SetActive(true);
                            }
                            
                        }
                        else
                        {
                            blockSkinSupreme.SetActive(true);
                            Debug.Log("Você ainda não acabou a loja");
                        } 
                    }
                    else
                    {
                        blockSkinSupreme.SetActive(true);
                        Debug.Log("Você ainda não acabou a loja");
                    }
                }
                else
                {
                    blockSkinSupreme.SetActive(true);
                    Debug.Log("Você ainda não acabou a loja");
                }
            }
            else
            {
                blockSkinSupreme.SetActive(true);
                Debug.Log("Você ainda não acabou a loja");
            }
        }


        void Update()
        {
            if (checkCoins == false)
            {
                CheckCoins();
            }
        }
        

        /// <summary>
        /// Money at 50 or more clears checkCoins, so Update keeps calling this method. Below 50 it
        /// sets checkCoins, which stops the polling.
        /// </summary>
        void CheckCoins()
        {
            if (PlayerPrefs.GetInt("Money") >= 50)
            {
                checkCoins = false;
            }
            else
            {
                checkCoins = true;
            } 
        }


        /// <summary>
        /// Buys and applies yellow when ValueChangeColor[0] is at most saved Money. The shirt and
        /// glove get Valeus.Instance.skins[1], the price leaves both PlayerPrefs Money and
        /// gm.numbCoins, and confirmedBuyChangeColor becomes 1. For example, a price of 150 with
        /// Money 200 leaves 50, and an exact match leaves 0. With too little money it only logs.
        /// </summary>
        public void ButtonChangeColorYellow()
        {
            int value = ValueChangeColor[0];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                Take.shirtZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[1];
                Take.gloveZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[1];
                shadowBuyChangeColor[0].SetActive(true);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyChangeColor", 1);
                
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                // Rechecked after every purchase so the supreme-skin block updates at once. This
                // call also opens the pop-up.
                SkinSupreme();
            }
            else
            {
                Debug.Log("No Money");
            }
        }
        /// <summary>
        /// Same flow as ButtonChangeColorYellow, using ValueChangeColor[1], skins[2] and marker 1.
        /// Both colours set the single confirmedBuyChangeColor flag, so after buying either one,
        /// ChangeColorYellow and ChangeColorPiscodelic switch between them without charging.
        /// </summary>
        public void ButtonChangeColorPiscodelic()
        {
            int value = ValueChangeColor[1];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                Take.shirtZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[2];
                Take.gloveZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[2];
                shadowBuyChangeColor[1].SetActive(true);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyChangeColor", 1);
                
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
            }
            else
            {
                Debug.Log("No Money");
            }
           
        }

        /// <summary>
        /// Charges valueIdependentAcessories[0] and sets confirmedBuySkin0, the flag that Belt,
        /// LoadBelt and SkinSupreme read.
        /// </summary>
        public void ButtonBuyBelt()
        {
            int value = valueIdependentAcessories[0];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuySkin0", 1);
                shadowBuyAcessories[0].SetActive(true);
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
                
            }
            else
            {
                Debug.Log("No Money");
            }
        }

        /// <summary>
        /// Charges valueIdependentAcessories[1] and sets confirmedBuyRoullet, the flag that
        /// Glasses, LoadGlasses and SkinSupreme read.
        /// </summary>
        public void ButtonBuyGlasses()
        {
            int value = valueIdependentAcessories[1];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyRoullet", 1);
                shadowBuyAcessories[1].SetActive(true);
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();

            }
            else
            {
                Debug.Log("No Money");
            }
        }
        /// <summary>
        /// The three hat purchases charge valueIdependentAcessories entries 2, 3 and 4 and set
        /// confirmedBuyHat0, 1 and 2. Buying only shows the marker; MagiciansHat and its siblings
        /// are what put the hat on Rascuno.instance.
        /// </summary>
        public void ButtonMagiciansHat()
        {
            int value = valueIdependentAcessories[2];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                
                shadowBuyHatSkin[0].SetActive(true);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyHat0", 1);
                
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
               
            }
            else
            {
                Debug.Log("No Money");
            }
        }

        public void ButtonMinersHelmet()
        {
            int value = valueIdependentAcessories[3];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                shadowBuyHatSkin[1].SetActive(true);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyHat1", 1);
                
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
            }
            else
            {
                Debug.Log("No Money");
            }
        }

        public void ButtonFarmerHat()
        {
            int value = valueIdependentAcessories[4];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                shadowBuyHatSkin[2].SetActive(true);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyHat2", 1);
                
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
            }
            else
            {
                Debug.Log("No Money");
            }
        }
        /// <summary>
        /// Buys the black boot. Every boot marker is cleared first so only the bought one shows,
        /// then valueBootSkin[0] is charged and confirmedBuyBootSkin is set.
        /// </summary>
        public void ButtonBootBlack()
        {
            for (int i = 0; i < shadowBuyBootSkin.Length; i++)
            {
                shadowBuyBootSkin[i].SetActive(false);
            }
            int value = valueBootSkin[0];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                shadowBuyBootSkin[0].SetActive(true);
                // saveBoot is saved, so after a restart LoadBoot shows the boot bought.
                saveBoot = 1;
                PlayerPrefs.SetInt("saveBoot", saveBoot);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyBootSkin", 1);
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
                
            }
            else
            {
                Debug.Log("No Money");
            }
        }
        /// <summary>
        /// Same as ButtonBootBlack for the brown boot, using valueBootSkin[1] and saveBoot 2. Both
        /// boots share confirmedBuyBootSkin, so after buying either, BootBlack and BootBrown switch
        /// markers without charging.
        /// </summary>
        public void ButtonBootBrown()
        {
            for (int i = 0; i < shadowBuyBootSkin.Length; i++)
            {
                shadowBuyBootSkin[i].SetActive(false);
            }
            int value = valueBootSkin[1];
            if (value <= PlayerPrefs.GetInt("Money"))
            {
                shadowBuyBootSkin[1].SetActive(true);
                saveBoot = 2;
                PlayerPrefs.SetInt("saveBoot", saveBoot);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - value);
                PlayerPrefs.SetInt("confirmedBuyBootSkin", 1);
                
                gm.numbCoins -= value;
                gm.textCoins.text = $"{gm.numbCoins}";
                gm.textCoins1.text = $"{gm.numbCoins}";
                gm.textCoins2.text = $"{gm.numbCoins}";
                gm.SaveCoins();
                
                SkinSupreme();
            }
            else
            {
                Debug.Log("No Money");
            }
        }
        

        /// <summary>
        /// With the colour flag set, this applies skins[1] and swaps the markers so only yellow's
        /// shows. Without the flag, it attempts the purchase instead.
        /// </summary>
        public void ChangeColorYellow()
        {
            if (PlayerPrefs.GetInt("confirmedBuyChangeColor") == 1)
            {
                Take.shirtZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[1];
                Take.gloveZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[1];
                shadowBuyChangeColor[0].SetActive(true);
                shadowBuyChangeColor[1].SetActive(false);
            }
            else
            {
                ButtonChangeColorYellow();
            }
        }
        
        public void ChangeColorPiscodelic()
        {
            if (PlayerPrefs.GetInt("confirmedBuyChangeColor") == 1)
            {
                Take.shirtZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[2];
                Take.gloveZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[2];
                shadowBuyChangeColor[1].SetActive(true);
                shadowBuyChangeColor[0].SetActive(false);
            }
            else
            {
                ButtonChangeColorPiscodelic();
            }
        }

        /// <summary>
        /// If owned, shows the belt and its marker and stores belt = 1. If not owned, it tries to
        /// buy the belt, which leaves it unequipped until this is called again.
        /// </summary>
        public void Belt()
        {
            if (PlayerPrefs.GetInt("confirmedBuySkin0") == 1)
            {
                confirmedBuySkin[0].SetActive(true);
                shadowBuyAcessories[0].SetActive(true);
                PlayerPrefs.SetInt("belt", 1);
            }
            else
            {
                ButtonBuyBelt();
            }
            
            
        }
        /// <summary>
        /// Same as Belt for the glasses, storing glasses = 1.
        /// </summary>
        public void Glasses()
        {
            if (PlayerPrefs.GetInt("confirmedBuyRoullet") == 1)
            {
                confirmedBuyRoullet[0].SetActive(true);
                shadowBuyAcessories[1].SetActive(true);
                PlayerPrefs.SetInt("glasses", 1);
            }
            else
            {
                ButtonBuyGlasses();
            }
            
            
        }
        /// <summary>
        /// Hats are exclusive: the owned magician's hat is shown on Rascuno.instance, and the other
        /// two hats and their markers are hidden.
        /// </summary>
        public void MagiciansHat()
        {
            if (PlayerPrefs.GetInt("confirmedBuyHat0") == 1)
            {
                Rascuno.instance.magiciansHat.SetActive(true);
                Rascuno.instance.minersHelmet.SetActive(false);
                Rascuno.instance.farmerHat.SetActive(false);
                shadowBuyHatSkin[0].SetActive(true);
                shadowBuyHatSkin[1].SetActive(false);
                shadowBuyHatSkin[2].SetActive(false);

            }
            else
            {
                ButtonMagiciansHat();
            }
        }
        
        public void MinersHelmet()
        {
            if (PlayerPrefs.GetInt("confirmedBuyHat1") == 1)
            {
                Rascuno.instance.minersHelmet.SetActive(true);
                Rascuno.instance.magiciansHat.SetActive(false);
                Rascuno.instance.farmerHat.SetActive(false);
                shadowBuyHatSkin[1].SetActive(true);
                shadowBuyHatSkin[0].SetActive(false);
                shadowBuyHatSkin[2].SetActive(false);
            }
            else
            {
                ButtonMinersHelmet();
            }
        }
        public void FarmerHat()
        {
            if (PlayerPrefs.GetInt("confirmedBuyHat2") == 1)
            {
                Rascuno.instance.farmerHat.SetActive(true);
                Rascuno.instance.magiciansHat.SetActive(false);
                Rascuno.instance.minersHelmet.SetActive(false);
                shadowBuyHatSkin[2].SetActive(true);
                shadowBuyHatSkin[0].SetActive(false);
                shadowBuyHatSkin[1].SetActive(false);
            }
            else
            {
                ButtonFarmerHat();
            }
        }

        public void BootBlack()
        {
            if (PlayerPrefs.GetInt("confirmedBuyBootSkin") == 1)
            {
                shadowBuyBootSkin[0].SetActive(true);
                shadowBuyBootSkin[1].SetActive(false);
            }
            else
            {
                ButtonBootBlack();
            }
        }
        
        public void BootBrown()
        {
            if (PlayerPrefs.GetInt("confirmedBuyBootSkin") == 1)
            {
                shadowBuyBootSkin[1].SetActive(true);
                shadowBuyBootSkin[0].SetActive(false);
            }
            else
            {
                ButtonBootBrown();
            }
        }
        

        /// <summary>
        /// Opens the pop-up through SkinSupreme, starts WinSkin, and sets AvaibleMinigames to 3,
        /// which LoadSkinSupreme reads to show shadowSkinSupreme.
        /// </summary>
        public void ButtonLoadSkinSupreme()
        {
            SkinSupreme();
            StartCoroutine(WinSkin());
            PlayerPrefs.SetInt("AvaibleMinigames", 3);
        }
        
        
        /// <summary>
        /// Reapplies yellow without charging whenever the shared colour flag is set. The other
        /// colour's marker is left as it is.
        /// </summary>
        public void LoadChangeColorYellow()
        {
            if (PlayerPrefs.GetInt("confirmedBuyChangeColor") == 1)
            {
                Take.shirtZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[1];
                Take.gloveZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[1];
                shadowBuyChangeColor[0].SetActive(true);
            }
           
        }
        
        public void LoadChangeColorPiscodelic()
        {
            if (PlayerPrefs.GetInt("confirmedBuyChangeColor") == 1)
            {
                Take.shirtZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[2];
                Take.gloveZenKai.GetComponent<Renderer>().material = Valeus.Instance.skins[2];
                shadowBuyChangeColor[1].SetActive(true);
            }
        }

        public void LoadBelt()
        {
            if (PlayerPrefs.GetInt("confirmedBuySkin0") == 1)
            {
                confirmedBuySkin[0].SetActive(true);
                shadowBuyAcessories[0].SetActive(true);
            }
        }
        public void LoadGlasses()
        {
            if (PlayerPrefs.GetInt("confirmedBuyRoullet") == 1)
            {
                confirmedBuyRoullet[0].SetActive(true);
                shadowBuyAcessories[1].SetActive(true);
            }
        }
        /// <summary>
        /// Unlike MagiciansHat, this shows the hat without hiding the other hats.
        /// </summary>
        public void LoadMagiciansHat()
        {
            if (PlayerPrefs.GetInt("confirmedBuyHat0") == 1)
            {
                Rascuno.instance.magiciansHat.SetActive(true);
                shadowBuyHatSkin[0].SetActive(true);
            }
            
        }
        public void LoadMinersHelmet()
        {
            
            if (PlayerPrefs.GetInt("confirmedBuyHat1") == 1)
            {
                Rascuno.instance.minersHelmet.SetActive(true);
                shadowBuyHatSkin[1].SetActive(true);
            }
        }
        public void LoadFarmerHat()
        {
            // Owned, it is equipped as FarmerHat does, which hides the other hats.
            if (PlayerPrefs.GetInt("confirmedBuyHat2") == 1)
            {
                FarmerHat();
            }
        }
        /// <summary>
        /// AvaibleMinigames at 3 or more shows shadowSkinSupreme. Anything lower, including an
        /// unset key that reads as 0, hides it.
        /// </summary>
        public void LoadSkinSupreme()
        {
            if (PlayerPrefs.GetInt("AvaibleMinigames") >= 3)
            {
                shadowSkinSupreme.SetActive(true);
            }
            else
            {
                shadowSkinSupreme.SetActive(false);
            }
        }

        /// <summary>
        /// Restores one hat by priority: the magician's hat if owned, otherwise the miner's helmet,
        /// otherwise the farmer hat, each hiding the other two. For example, owning hats 1 and 2
        /// restores the miner's helmet. With no hat owned, nothing changes.
        /// </summary>
        public void LoadHat()
        {
            if (PlayerPrefs.GetInt("confirmedBuyHat0") == 1)
            { 
                Rascuno.instance.magiciansHat.SetActive(true);
                Rascuno.instance.minersHelmet.SetActive(false);
                Rascuno.instance.farmerHat.SetActive(false);
                shadowBuyHatSkin[0].SetActive(true);
                shadowBuyHatSkin[1].SetActive(false);
                shadowBuyHatSkin[2].SetActive(false);

            }
            
            else if (PlayerPrefs.GetInt("confirmedBuyHat1") == 1)
            {
                Rascuno.instance.minersHelmet.SetActive(true);
                Rascuno.instance.magiciansHat.SetActive(false);
                Rascuno.instance.farmerHat.SetActive(false);
                shadowBuyHatSkin[1].SetActive(true);
                shadowBuyHatSkin[0].SetActive(false);
                shadowBuyHatSkin[2].SetActive(false);

            }
            else if (PlayerPrefs.GetInt("confirmedBuyHat2") == 1)
            {
                Rascuno.instance.farmerHat.SetActive(true);
                Rascuno.instance.magiciansHat.SetActive(false);
                Rascuno.instance.minersHelmet.SetActive(false);
                shadowBuyHatSkin[2].SetActive(true);
                shadowBuyHatSkin[0].SetActive(false);
                shadowBuyHatSkin[1].SetActive(false);

            }
            
        }

        /// <summary>
        /// Runs only when a boot was bought. saveBoot 1 restores the black boot's marker, and any
        /// other value restores the brown one's.
        /// </summary>
        public void LoadBoot()
        {
            if (PlayerPrefs.GetInt("confirmedBuyBootSkin") == 1)
            {
                saveBoot = PlayerPrefs.GetInt("saveBoot");
                if (saveBoot == 1)
                {
                    shadowBuyBootSkin[0].SetActive(true);
                    shadowBuyBootSkin[1].SetActive(false);
                }
                else
                {
                    shadowBuyBootSkin[1].SetActive(true);
                    shadowBuyBootSkin[0].SetActive(false);
                }
            }
        }
        
        

        public void AtiveSpin()
        {
            spin.SetActive(true);
        }
        
        public void DesativeSpin()
        {
            spin.SetActive(false);
        }
        
        /// <summary>
        /// Hides the spin panel, shows the skin store and its coin placeholders, and writes
        /// gm.numbCoins into each coin label.
        /// </summary>
        public void AtiveStore()
        {
            spin.SetActive(false);
            storeSkin.SetActive(true);

            foreach (var coins in valueCoinsEmpty)
            {
                coins.SetActive(true);
            }

            
            foreach (var coinsText in valueCoinsEmptyText)
            {
                coinsText.text = $"{gm.numbCoins}";
            }
        }

        /// <summary>
        /// Hides the coin placeholders only; storeSkin stays active.
        /// </summary>
        public void DesativeStore()
        {
            foreach (var coins in valueCoinsEmpty)
            {
                coins.SetActive(false);
            }
        }

        /// <summary>
        /// Hides the spin panel, as DesativeSpin does.
        /// </summary>
        public void DesativeSkinSupreme()
        {
            spin.SetActive(false);
        }
        
        /// <summary>
        /// Plays the supreme-skin reward. It marks step 3 and stops the player's jump and movement,
        /// then reapplies hats, boots, glasses, belt and colours one second apart, closing the
        /// pop-up and spin panel along the way. After nine waits, about nine seconds, it restores
        /// jump and movement, enables combos, shows the spin arrow, saves AgainStore 1 and step 4,
        /// and hides the dialogue waypoints. If this object is disabled midway, Unity stops the
        /// coroutine and movement stays off.
        /// </summary>
        IEnumerator WinSkin()
        {

            // A single WaitForSeconds instance is reused for every step instead of allocating a
            // new one each time.
            WaitForSeconds delay = new WaitForSeconds(1f);
            
            
            PlayerPrefs.SetInt("step", 3);
            
            
            Valeus.Instance.jump = false;
            Valeus.Instance.movimentMein = false;
           
            
            
            yield return delay;
            LoadHat();
            
            yield return delay;
            LoadBoot();
            
            yield return delay;
            // An owned farmer hat replaces the hat LoadHat showed.
            LoadFarmerHat();
            
            yield return delay;
            popUPSkin.SetActive(false);
            LoadGlasses();
            
            yield return delay;
            LoadBelt();
            
            yield return delay;
            DesativeSpin();
            
            
            yield return delay;
            GoToZenKai.Instance.DesativeSkinSupreme(); 
            // Both colour loads read the same flag. When it is set, yellow is applied next and is
            // what remains on the shirt and glove.
            LoadChangeColorPiscodelic();
            
            yield return delay;
            LoadChangeColorYellow();
            gm.Honey();
            
            yield return delay;
            Spin.Instance.buttonArrow.SetActive(true);
            Valeus.Instance.jump = true;
            Valeus.Instance.movimentMein = true;
            gm.canCombo = true;
            
            PlayerPrefs.SetInt("AgainStore", 1);
            PlayerPrefs.SetInt("step", 4);

            foreach (var item in DialogueCombo.Instance.wayPoints)
            {
                item.SetActive(false);
            }
            yield break;
        }
    }
}
