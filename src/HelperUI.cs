using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Shows the tutorial hint of one helper and hides the other.
    /// </summary>
    public class HelperUI : MonoBehaviour
    {
        public static HelperUI Instance;

        [SerializeField] private GameObject helperOne;
        [SerializeField] private GameObject helperTwo;

        private void Awake()
        {
            Instance = this;
        }

        public void ChangeHelpers(TutorialHeper helper)
        {
            helperOne.SetActive(helper == TutorialHeper.Helper1);
            helperTwo.SetActive(helper == TutorialHeper.Helper2);
        }
    }
}
