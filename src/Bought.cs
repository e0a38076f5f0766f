/*
 * Carries a single public flag, isBought, for other code to read or set.
 */
using TMPro;
using UnityEngine;

namespace FarmMerge
{
    public class Bought : MonoBehaviour
    {
        public bool isBought;

        void Start()
        {
        }
    }
}
