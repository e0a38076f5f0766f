/*
 * Caches the main camera at Start so that TargetUi can turn iconUI to face it, using the camera's
 * rotation for both the look direction and the up axis.
 */
using UnityEngine;


namespace FarmMerge
{
    public class UISale : MonoBehaviour
    {
        private Camera cam;
        [SerializeField] private GameObject iconUI;

       

        

        void Start()
        {
            cam = Camera.main;
        }
        
        void Update()
        {
           
        }


        private void TargetUi()
        {
            iconUI.transform.LookAt(transform.position + cam.transform.rotation * Vector3.back, cam.transform.rotation * Vector3.up);
        }
  
    }
}
