/*
 * A Unity component that holds serialized references to a cow controller, a blocking tutorial
 * object and an animator, plus a private stop flag.
 */
using UnityEngine;

namespace FarmMerge
{
    public class AtiveTutorial : MonoBehaviour
    {
        [SerializeField] private CowController cc;
        [SerializeField] private GameObject blockTutorial;
        [SerializeField] private Animator anim;
        /// <summary>
        /// The flag is neither public nor serialized, so it starts false each time the component is
        /// created.
        /// </summary>
        private bool stopCheck;

        private void Update() 
        {
        }

        private void Check() 
        {
        }

        void OnDestroy()
        {
        }
    }
}
