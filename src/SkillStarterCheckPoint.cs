using UnityEngine;

namespace FarmMerge
{
    public class SkillStarterCheckPoint : MonoBehaviour
    {
    }
}
