using DG.Tweening;
using UnityEngine;

namespace FarmMerge
{
    public static class TransformExtensions
    {
        /// <summary>
        /// A short punch of the scale: grows by a fifth, then comes back to the scale it had.
        /// </summary>
        public static void PunchScale(this Transform transform)
        {
            Vector3 scale = transform.localScale;
            DOTween.To(() => transform.localScale, x => transform.localScale = x, scale * 1.2f, 0.15f)
                .OnComplete(() => DOTween.To(() => transform.localScale, x => transform.localScale = x, scale, 0.15f));
        }
    }
}
