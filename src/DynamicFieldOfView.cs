using UnityEngine;

namespace FarmMerge
{
    public class DynamicFieldOfView : MonoBehaviour
    {
        [SerializeField] private Camera cam;

        public void FieldOfViewCam(float value)
        {
            // Angle in degrees; orthographic cameras ignore this value.
            cam.fieldOfView = value;
        }
    }
}
