/*
 * Plays a door's open or close animation and sound when the static OnOpenDoor or OnCloseDoor event
 * is raised, so one raise reaches every door subscribed in Start. Both handlers pass this object
 * to GameManager.ObjectActive with 1.3 seconds and false.
 */
using System;
using UnityEngine;

namespace FarmMerge{
    public class OpenDoor : MonoBehaviour
    {
        public static Action OnOpenDoor;
        
        public static Action OnCloseDoor;

        [SerializeField]
        private Animator anim;

        [SerializeField]
        private AudioSource audioSource;

        [SerializeField]
        private AudioClip openDoor;
        
        [SerializeField]
        private AudioClip closeDoor;
        
        void Start()
        {
            // Subscribes to static events; OnDestroy removes only this door's handlers.
            OnCloseDoor += CloseDoorAnimator;

            OnOpenDoor += OpenDoorAnimator;
            
            // Replaces any inspector values with the Animator and AudioSource on this object.
            anim = GetComponent<Animator>();

            audioSource = GetComponent<AudioSource>();
            
            // Doors begin with the open parameter false.
            anim.SetBool(Constants.animatorOpenDoor, false);            
        }

        private void OpenDoorAnimator(){

            anim.SetBool(Constants.animatorOpenDoor, true);

            // Needs CameraController.Instance to be set when the event is raised.
            StartCoroutine(CameraController.Instance.gm.ObjectActive(gameObject, 1.3f, false));

            // If a clip is already playing, the new sound is skipped.
            if(!audioSource.isPlaying){
                audioSource.clip = openDoor;
                audioSource.Play();

                StartCoroutine(CameraController.Instance.gm.ObjectActive(audioSource.gameObject, 0.5f, true));
            }
        }

        private void CloseDoorAnimator(){

            // Sets its own close parameter and leaves the open parameter as it was.
            anim.SetBool(Constants.animatorCloseDoor, true);

            StartCoroutine(CameraController.Instance.gm.ObjectActive(gameObject, 1.3f, false));
            
            if(!audioSource.isPlaying){
                audioSource.clip = closeDoor;
                audioSource.Play();
                
                StartCoroutine(CameraController.Instance.gm.ObjectActive(audioSource.gameObject, 0.5f, true));
            }

        }

        private void OnDestroy() {
            OnOpenDoor -= OpenDoorAnimator;
            OnCloseDoor -= CloseDoorAnimator;
        }

    }
}
