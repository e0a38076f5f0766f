using UnityEngine;

namespace FarmMerge
{
    public class PlayerMove : MonoBehaviour
    {
    }
}
