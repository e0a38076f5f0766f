using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// The guide arrow: turns toward the last destiny it was given and hides while offArrow is set.
    /// </summary>
    public class ArrowManager : MonoBehaviour
    {
        public static ArrowManager Instance;

        [SerializeField] private GameObject arrow;
        public bool offArrow;
        public Vector3 destinyPosition;
        public int destinyType;

        private void Awake()
        {
            Instance = this;
        }

        private void Update()
        {
            arrow.SetActive(!offArrow);
        }

        public void DestinyArrow(Vector3 position, int type)
        {
            destinyPosition = position;
            destinyType = type;
            Vector3 direction = position - arrow.transform.position;
            direction.y = 0;
            if (direction != Vector3.zero)
            {
                arrow.transform.rotation = Quaternion.LookRotation(direction);
            }
        }
    }
}
