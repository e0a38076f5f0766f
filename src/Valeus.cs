/*
 * Shares skin materials and two flags through the static Instance that Awake sets.
 */
using UnityEngine;

namespace FarmMerge
{
    public class Valeus : MonoBehaviour
    {
        public static Valeus Instance;

        public Material[] skins;
        public bool jump, movimentMein;

        private void Awake()
        {
            Instance = this;
        }
    }
}
