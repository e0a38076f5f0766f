using UnityEngine;

namespace FarmMerge
{
    public class GoToZenKai : MonoBehaviour
    {
        public static GoToZenKai Instance;

        [SerializeField] private GameObject skinSupreme;

        private void Awake()
        {
            // Later instances overwrite Instance; the last one to wake wins.
            Instance = this;
        }

        public void DesativeSkinSupreme()
        {
            // Throws if skinSupreme was left unassigned in the inspector.
            skinSupreme.SetActive(false);
        }
    }
}
