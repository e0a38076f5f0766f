using UnityEngine;
using UnityEngine.SceneManagement;

namespace FarmMerge
{
    public class SceneChange : MonoBehaviour
    {
        /// <summary>
        /// Name of the scene that is running, read by the per-scene tutorial arrows.
        /// </summary>
        public static string actualScene;

        private void Awake()
        {
            actualScene = SceneManager.GetActiveScene().name;
        }
    }
}
