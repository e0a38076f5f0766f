/*
 * A purchasable block that unlocks part of the grid when the player touches it with enough money.
 * A block with valueBlock 0 opens at Start. Otherwise its price is shown, and BuyBlock, triggered
 * by player collision or trigger, deducts the price, stores the balance, hides the block and calls
 * FinishBuy. SpwanObjects hides the ManagerUnlockArea entry at countableUnlock and shows this
 * block's objects. FinishBuy then saves the new count through ManagerUnlockArea and destroys this
 * object. Awake also restores GameManager.progressionPlayer.
 */
using TMPro;
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Is responsible valor for unlock grid
    /// </summary>
    public class ManagerGrid : MonoBehaviour
    {
        /// <summary>
        /// Price in money; 0 means the block is free and opens at Start instead of being bought.
        /// </summary>
        [SerializeField] private int valueBlock;
        [SerializeField] private TextMeshPro valueBlockText;
        [SerializeField] private GameObject blockVisual;
        [SerializeField] private BoxCollider blockCollider;
        [SerializeField] GameObject[] objectsSpwan;
        [SerializeField] DesativeLocked dl;
        [Header("Audio")]
        [SerializeField] private UnityEngine.AudioSource audioSource;
        /// <summary>
        /// Set on the first purchase so that repeated contact callbacks before Destroy takes effect
        /// cannot charge twice.
        /// </summary>
        private bool isBuyAtive;

        void Awake()
        {
            LoadProgressionPlayer();
        }

        // Start is called before the first frame update
        void Start()
        {
            if(valueBlock == 0)
            {
                SpwanObjects();
            }
            else
            {
                // A priced block needs valueBlockText assigned, because BuyBlock also destroys its
                // GameObject.
                valueBlockText.text = valueBlock.ToString();
            }
        }

        public void BuyBlock()
        {
            if (valueBlock != 0)
            {
                // Example: money 150 and valueBlock 100 buys the block and leaves 50; money 99
                // does nothing, and the block waits for the next contact.
                if (PlayerMoney.Instance.money >= valueBlock && !isBuyAtive)
                {
                    Haptic.OnHapticAction?.Invoke();
                    isBuyAtive = true;
                    PlayerMoney.Instance.money -= valueBlock;
                    // Listeners are notified after the balance changes, so they read the new
                    // value.
                    PlayerMoney.OnPlayerMoney?.Invoke();
                    // Saved under "Money", the key every store reads and writes the balance under.
                    PlayerPrefs.SetInt("Money", PlayerMoney.Instance.money);
                    PlayerPrefs.Save();
                    Destroy(valueBlockText.gameObject);
                    if (blockVisual)
                    {
                        blockVisual.SetActive(false);
                    }
                    if (blockCollider)
                    {
                        blockCollider.enabled = false;
                    }
                    FinishBuy();
                }
            }
        }

        /// <summary>
        /// Hides the unlock object at countableUnlock, shows objectsSpwan and advances the shared
        /// count once per entry of objectsSpwan, nulls included.
        /// </summary>
        private void SpwanObjects()
        {
            if (valueBlock == 0)
            {
                Destroy(valueBlockText.gameObject);
                if (blockVisual)
                {
                    blockVisual.SetActive(false);
                }
                if (blockCollider)
                {
                    blockCollider.enabled = false;
                }
            }
            // Looks for the index equal to countableUnlock; if the count is already past the end
            // of the list, nothing is hidden or shown and the count does not advance.
            for(int i = 0; i < ManagerUnlockArea.Instance.objectUnlock.Count; i++)
            {
                // Only the entry at the current countableUnlock is hidden.
                if(i == ManagerUnlockArea.Instance.countableUnlock)
                {
                    ManagerUnlockArea.Instance.objectUnlock[i].SetActive(false);
                    foreach (GameObject objUn in objectsSpwan)
                    {
                        if(objUn != null)
                        {
                            objUn.SetActive(true);
                        }
                        // Example: countableUnlock 2 with three objectsSpwan entries hides entry 2
                        // and leaves the count at 5, so the next block hides entry 5.
                        ManagerUnlockArea.Instance.countableUnlock++;
                    }
                    // The count has just risen, so without the break a later index equal to the
                    // new count would be hidden in the same call.
                    break;
                }
            }
        }

        public void FinishBuy()
        {
            // A priced block opens its area here, when bought.
            SpwanObjects();
            // Save runs after SpwanObjects so that the advanced countableUnlock is the value
            // written.
            Save();
            DestroyBuy();
        }
        public void DestroyBuy()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// Contact retries the purchase on every physics step, so a player who reaches the price
        /// while touching the block buys it.
        /// </summary>
        private void OnCollisionStay(Collision collision)
        {
            if(collision.transform.tag == "Player")
            {
                BuyBlock();
            }
        }
        private void OnTriggerEnter(Collider other)
        {
            if (other.transform.tag == "Player")
            {
                // valueBlockText is destroyed on purchase, so after a buy this check skips further
                // attempts.
                if (valueBlockText)
                {
                    BuyBlock();

                    // Sets the flag on dl, the DesativeLocked assigned to this block, not on the
                    // one found on the player, and does not save it.
                    if (other.gameObject.GetComponent<DesativeLocked>() != null)
                    {
                        dl.saveTutorial = 1;
                    }
                }
            }
        }

        private void Save()
        {
            ManagerUnlockArea.Instance.Save();
        }
        private void LoadProgressionPlayer()
        {
            if (PlayerPrefs.HasKey(nameof(GameManager.progressionPlayer)))
            {
                GameManager.progressionPlayer = PlayerPrefs.GetInt(nameof(GameManager.progressionPlayer), 0);
            }
        }

    }
}
