/*
 * Drives a crop's growth animation and, for objects that also carry CollectBacon, a fade-in
 * particle effect. Update calls Provisorio every frame. Growth starts GrowthObject once per cycle;
 * it sets Grow, waits growthTime, sets Mature and calls FinishObject, which allows the next cycle.
 * OnDestroy stops the coroutine.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace FarmMerge
{
    public partial class Food : MonoBehaviour
    {
        private bool startGrowth;    
        public bool finsihObject, demage;
        [SerializeField] private bool isFoodSale;
        [SerializeField] private Material changeColor;
        [SerializeField] private Animator[] objectVisual;
        [SerializeField] private ParticleSystem gram;
        [SerializeField] private ParticleSystem gramSmoke;
        public GameObject objectTag;
        /// <summary>
        /// Seconds between Grow and Mature; the default matches the 3.9 seconds that
        /// SpwanFood.ReturnTag waits.
        /// </summary>
        [SerializeField] private float growthTime = 3.9f;

        private void Update()
        {
            Provisorio();
        }

        private void Provisorio()
        {
            if (isFoodSale)
            {

            }
            else
            {
                // This runs every frame while the component is present, so each frame the gradient
                // is rebuilt, the particles are told to play, the animators are reset and the
                // Destroy call is repeated.
                if (TryGetComponent(out CollectBacon sriptBacon))
                {
                    // Particle module structs write through to their system, so setting color on
                    // these locals changes the effect.
                    var gramColor = gram.colorOverLifetime;
                    var gramSmokeColor = gramSmoke.colorOverLifetime;

                    // Cria uma nova gradiente para a opacidade
                    Gradient gradient = new Gradient();
                    // White throughout, with alpha rising from 0 at birth to 1 at 30 percent of
                    // lifetime and staying there.
                    gradient.SetKeys(
                           new GradientColorKey[] { new GradientColorKey(Color.white, 0.0f), new GradientColorKey(Color.white, 1.0f) },
                           new GradientAlphaKey[] { new GradientAlphaKey(0.0f, 0.0f), new GradientAlphaKey(1.0f, 0.3f) }
                         );


                    gramColor.color = gradient;
                    gramSmokeColor.color = gradient;

                    gram.Play();
                    gramSmoke.Play();
                    foreach (Animator anim in objectVisual)
                    {
                        anim.enabled = true;
                        anim.SetBool("IsDead", false);
                    }




                    Destroy(transform.Find("Constant").GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<CapsuleCollider>());
                    objectTag = this.gameObject;
                }

            }

        }


        public void FinishObject()
        {
            finsihObject = true;
            startGrowth = false;
        }


        /// <summary>
        /// finsihObject is cleared on every call, but startGrowth lets only one coroutine run:
        /// calling twice within growthTime starts it once.
        /// </summary>
        public void Growth()
        {
            finsihObject = false;
            if (startGrowth == false)
            {
                startGrowth = true;
                StartCoroutine(GrowthObject());
            }
        }

        /// <summary>
        /// Grows the crop: Grow on every animator, the growing time, then Mature and FinishObject.
        /// </summary>
        private IEnumerator GrowthObject()
        {
            foreach (Animator anim in objectVisual)
            {
                anim.SetBool("Grow", true);
            }
            yield return new WaitForSeconds(growthTime);
            foreach (Animator anim in objectVisual)
            {
                anim.SetBool("Mature", true);
            }
            FinishObject();
        }

        #region Destroy

        void OnDestroy()
        {
            StopAllCoroutines();
        }
        #endregion
    }
}
