/*
 * On any trigger entry, tells the HelperUI singleton to switch to Helper1 or Helper2, chosen by
 * the inspector flag ativeHelperTwo; it does not check what entered.
 */
using UnityEngine;

namespace FarmMerge
{
    public class ChangeHelper : MonoBehaviour
    {
        [SerializeField] private bool ativeHelperTwo;
        private void OnTriggerEnter(Collider other)
        {
            switch (ativeHelperTwo)
            {
                case false:
                    HelperUI.Instance.ChangeHelpers(TutorialHeper.Helper1);
                    break;

                case true:
                    HelperUI.Instance.ChangeHelpers(TutorialHeper.Helper2);
                    break;
            }
        }
    }
}
