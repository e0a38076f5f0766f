using UnityEngine;

namespace FarmMerge
{
    /// <summary>
    /// Hands the supreme skin's shirt and glove to the skin store through static fields.
    /// </summary>
    public class Take : MonoBehaviour
    {
        public static GameObject shirtZenKai;
        public static GameObject gloveZenKai;

        [SerializeField] private GameObject shirt;
        [SerializeField] private GameObject glove;

        private void Awake()
        {
            shirtZenKai = shirt;
            gloveZenKai = glove;
        }
    }
}
