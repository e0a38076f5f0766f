using UnityEngine;

namespace FarmMerge
{
    public class ScritableSaveData : ScriptableObject
    {
    }
}
