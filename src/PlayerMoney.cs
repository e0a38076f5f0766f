using System;
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// The player's coin balance, the same one GameManager keeps in numbCoins.
    /// </summary>
    public class PlayerMoney : MonoBehaviour
    {
        public static PlayerMoney Instance;
        public static Action OnPlayerMoney;

        public int money
        {
            get { return GameManager.Instance.numbCoins; }
            set { GameManager.Instance.numbCoins = value; }
        }

        private void Awake()
        {
            Instance = this;
        }
    }
}
