using System.Collections;
using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// The loading step between two planting tasks: shows the loading screen, moves the player
    /// to positionSpwan and hides it again.
    /// </summary>
    public class NewLoading : MonoBehaviour
    {
        [SerializeField] private GameObject loading;
        public Transform positionSpwan;

        public IEnumerator LoadingLevelHack()
        {
            loading.SetActive(true);
            yield return new WaitForSeconds(1f);
            PlayerController.Instance.transform.position = positionSpwan.position;
            loading.SetActive(false);
        }
    }
}
