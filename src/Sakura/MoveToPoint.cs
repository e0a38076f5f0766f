using TMPro;
using UnityEngine;

namespace Sakura
{
    /// <summary>
    /// The roulette's menus; ResetPoint closes them and puts this object back where it started.
    /// </summary>
    public class MoveToPoint : MonoBehaviour
    {
        public static MoveToPoint ins;

        public GameObject[] menus;
        public TMP_Text description;
        private Vector3 startPosition;

        private void Awake()
        {
            ins = this;
            startPosition = transform.position;
        }

        public void ResetPoint()
        {
            foreach (GameObject menu in menus)
            {
                menu.SetActive(false);
            }
            transform.position = startPosition;
        }
    }
}
