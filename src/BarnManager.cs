/*
 * Keeps the barn's counts of seeds, corn and food packets, milk and bacon, along with inventory
 * size, a milk sale value, and coin and pop-up effects. Single-packet counts are public but hidden
 * from the Inspector, and separate fields hold the running totals. Static Action fields give other
 * scripts hooks for barn events, and Instance offers a static handle. Each Save method writes one
 * value to PlayerPrefs under its own key and calls PlayerPrefs.Save at once, so the value is
 * flushed to disk without waiting for the application to quit.
 */
using TMPro;
using UnityEngine;

namespace FarmMerge
{
    public class BarnManager : MonoBehaviour
    {
        public static BarnManager Instance;

        public static System.Action OnAddCornPacte;
        public static System.Action OnRemoveCorn;
        public static System.Action OnRemoveCornPacket;
        public static System.Action OnBuySeeds;
        public static System.Action OnBuyInventory;
        public static System.Action OnAddMilk;
        public static System.Action OnAddBacon;
        public static System.Action OnSellPackage;
        public static System.Action OnSellMilk;
        public static System.Action OnSaleFood;
        public static System.Action OnAddSaleFood;
        public static System.Action OnAudioPopUp;
      

        public int TotalNumberOfInventory;
        /// <summary>
        /// This field is private and serialized, so its starting value is set in the Inspector.
        /// SaveTotalNumberOfInventory persists this field, not TotalNumberOfInventory.
        /// </summary>
        [SerializeField] private int valueUpgradeInvetary = 0;
        public int numberAtualInventory;

        /// <summary>
        /// These fields are public so other scripts can change them, but HideInInspector keeps them
        /// out of the editor view; Unity still serializes them.
        /// </summary>
        [HideInInspector]public int numberOfSeeds  ;
        [HideInInspector]public int numberOfSeedsSaleFood  ;
        //--------------------------------------------
        // Pacote Unico
        [HideInInspector] public int cornPacketNumber  ;
        [HideInInspector] public int foodPacketNumber  ;
        [HideInInspector] public int amountOfMilk;
        [HideInInspector] public int amountOfBacon;
        //--------------------------------------------
        // Pacote Total
        public GameManager gm;
        /// <summary>
        /// Each of these six totals has its own Save method, and each method writes exactly one of
        /// them.
        /// </summary>
        public int numberOfTotalSeeds;
        public int numberOfTotalSeedsSaleFood;
        public int cornPacketTotalNumber;
        public int foodPacketTotalNumber;
        public int amountOfTotalMilk;
        public int amountOfTotalBacon;
        //--------------------------------------------
        //Sell Package
        [SerializeField]private int valueSeellMilk;
        [SerializeField] private ParticleSystem particleCoinsSaleMilk;
        [SerializeField] private AudioSource audioCoin;
        [SerializeField] private AudioSource audioPopUp;
        //--------------------------------------------
      
        private void Awake() 
        {
        }


        private void Start() 
        {
        }

/////-----------  Total Collection

 //Add Corn Packet
        public void AddCornPacket()
        {

        }
//Add food Sale
        public void AddFodeSale()
        {

        }

//Reduce corn packet
        public void RemoveCornPacket()
        {

        }
//Reduce food packet
        public void RemoveCornPacketFood()
        {

        }

//Add milk on the total handcart
        public void AddMilk()
        {

        }
 
//Add baco
        private void AddBacon()
        {
            
        }

//Add food Sale
        public void AddFoodSale()
        {

        }
//Buy more seeds
        public void BuySeeds()
        {

        }

        //Buy more seeds Sale Food
        public void BuySeedsSaleFood()
        {
            
        }

//Buy total number of stock
        public void BuyTotalNumberInventory()
        {

        }

        public void SellPackage()
        {
            // The null-conditional invoke does nothing when no listener has subscribed, instead of
            // throwing.
            AudioManager.OnClickSound?.Invoke();
        }
        public void SeelMilk()
        {
        }
//Sale Food
         public void SaleFood()
        {
          
        }
//--------------------------------------
/////------------   Load            

//Total Collection        
        private void LoadBuy()
        {
        }

        public void SaveTotalNumberOfInventory()
        {
            // The loading side must read back this exact key; a different string returns
            // PlayerPrefs' default value with no error.
            PlayerPrefs.SetInt("BuyInventory",valueUpgradeInvetary);
            PlayerPrefs.Save();
        }


        public void SaveCorn()
        {
            // For example, with cornPacketTotalNumber = 12, PlayerPrefs then holds 12 under
            // SaveCorn.
            PlayerPrefs.SetInt("SaveCorn",cornPacketTotalNumber);
            PlayerPrefs.Save();
            
        }

        public void SaveMilk()
        {
            // The key SaveMilk is used only by this method, so milk never overwrites another
            // total.
            PlayerPrefs.SetInt("SaveMilk",amountOfTotalMilk);
            PlayerPrefs.Save();
        }

        public void SaveBacon()
        {
            // The bacon total gets its own key, SaveBacon.
            PlayerPrefs.SetInt("SaveBacon",amountOfTotalBacon);
            PlayerPrefs.Save();
        }

        public void SaveSeeds()
        {
            // TotalSeeds differs from the TotalSeedsSaleFood key below, so the two seed totals are
            // stored separately.
            PlayerPrefs.SetInt("TotalSeeds",numberOfTotalSeeds);
            PlayerPrefs.Save();
        }
        public void SaveSeedsSaleFood()
        {
            // Saving either seed total leaves the other one unchanged in PlayerPrefs.
            PlayerPrefs.SetInt("TotalSeedsSaleFood",numberOfTotalSeedsSaleFood);
            PlayerPrefs.Save();
        }
        public void SaveFoodSale()
        {
            // The food packet total is stored under SaveFood, not a key named after the method.
            PlayerPrefs.SetInt("SaveFood",foodPacketTotalNumber);
            PlayerPrefs.Save();
        }
        private void AudioPopUp()
        {
         
        }

        void OnDestroy()
        {
        }


    }
}
