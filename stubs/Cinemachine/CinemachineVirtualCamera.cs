// Stand-in for Cinemachine's virtual camera (outside camera system): a plain stand-in that
// only keeps its priority; nothing here drives a real camera.
using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// A camera setup; the live one would be the one with the highest priority.
    /// </summary>
    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public int Priority { get; set; }
    }
}
