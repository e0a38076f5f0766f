/*
 * Holds a countdown time and a fill Image; TimePortal lowers the time by each frame's delta and
 * shows it directly as the fill amount.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace FarmMerge
{
    public class LoadingPortal : MonoBehaviour
    {
        [SerializeField] private float timePortal;
        [SerializeField] private Image fillbar;

        void Update()
        {
        }

        private void TimePortal()
        {
            timePortal -= Time.deltaTime;
            // fillAmount is clamped to 0–1, so a time above 1 shows a full bar and a time below 0
            // shows an empty one.
            fillbar.fillAmount = timePortal;
        }
    }
}
