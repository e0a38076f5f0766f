using UnityEngine;

namespace FarmMerge
{
    public class DialogueCombo : MonoBehaviour
    {
        public static DialogueCombo Instance;

        public GameObject[] wayPoints;

        private void Awake()
        {
            // With two instances, the one awoken last owns Instance.
            Instance = this;
        }
    }
}
