using UnityEngine;

namespace FarmMerge
{
    public class EnemyManager : MonoBehaviour
    {
        public static EnemyManager Instance;

        private void Awake()
        {
            // Null until an EnemyManager awakes; a later one replaces it.
            Instance = this;
        }
    }
}
