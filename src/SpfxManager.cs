using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Spawns a special effect prefab by its name.
    /// </summary>
    public class SpfxManager : MonoBehaviour
    {
        private static SpfxManager Instance;

        [SerializeField] private GameObject[] spfxPrefabs;

        private void Awake()
        {
            Instance = this;
        }

        public static void SpawnSpfxObj(string name)
        {
            // Throws if no SpfxManager has awoken; an unknown name spawns nothing.
            foreach (GameObject prefab in Instance.spfxPrefabs)
            {
                // First match wins, so later prefabs with the same name never spawn.
                if (prefab.name == name)
                {
                    Instantiate(prefab);
                    return;
                }
            }
        }
    }
}
