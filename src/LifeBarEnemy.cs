/*
 * Eases a UI Image's fill toward lifeFill each frame, and other code sets lifeFill through the
 * static Instance assigned in Start.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FarmMerge
{
    public class LifeBarEnemy : MonoBehaviour
    {
        public static LifeBarEnemy Instance;
        public float lifeFill;

        [SerializeField] private Image bar;

        private void Start()
        {
            Instance = this;
        }

        public void Update()
        {
            // Closes 4×deltaTime of the remaining gap per frame; at 60 fps, going from 1 toward
            // 0.5, the first step gives about 0.967.
            bar.fillAmount = Mathf.Lerp(bar.fillAmount, lifeFill, 4 * Time.deltaTime);
        }
    }
}
