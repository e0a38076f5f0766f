/*
 * Keeps the public AtiveAttack flag and the attack object in step: Ative turns both on and
 * Desative turns both off.
 */
using UnityEngine;

namespace FarmMerge{
    public class AtiveAttackEnemy : MonoBehaviour
    {
        [HideInInspector]
        public bool AtiveAttack;

        [SerializeField]
        private GameObject objectAttack;

        [SerializeField]
        private Animator anim;

        void Start()
        {

        }

        void Update()
        {
            
        }

        private void ExitAnimator(){
            // Reaches GameManager through CameraController.Instance, so that singleton must be
            // set. Passes the animator's object with 3 seconds and false.
            StartCoroutine(CameraController.Instance.gm.ObjectActive(anim.gameObject, 3f, false));
        }

        public void Ative(){

            AtiveAttack = true;

            objectAttack.SetActive(true);

        }

        public void Desative(){
            AtiveAttack = false;

            objectAttack.SetActive(false);
        }
    }
}
