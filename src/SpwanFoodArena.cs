using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Spawns a food item of the arena at a tile.
    /// </summary>
    public class SpwanFoodArena : MonoBehaviour
    {
        private static SpwanFoodArena Instance;

        [SerializeField] private GameObject foodPrefab;

        private void Awake()
        {
            Instance = this;
        }

        public static void SpawnFoodItemArena(Transform parent, Transform tile)
        {
            GameObject food = Instantiate(Instance.foodPrefab, tile.position, tile.rotation);
            food.transform.SetParent(parent);
        }
    }
}
