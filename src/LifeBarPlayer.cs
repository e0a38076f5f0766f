/*
 * Eases a UI Image's fill toward the public lifeFill each frame at the same rate as LifeBarEnemy.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FarmMerge
{
    public class LifeBarPlayer : MonoBehaviour
    {
        public static LifeBarEnemy Instance;
        public float lifeFill;

        [SerializeField] private Image bar;

        private void Start()
        {
        }

        public void Update()
        {
            // Mathf.Lerp clamps its factor to 1, so a frame longer than 0.25 s snaps the fill
            // straight to lifeFill.
            bar.fillAmount = Mathf.Lerp(bar.fillAmount, lifeFill, 4 * Time.deltaTime);
        }
    }
}
