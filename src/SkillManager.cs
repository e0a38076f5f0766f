using UnityEngine;

namespace FarmMerge
{
    public class SkillManager : MonoBehaviour
    {
        public static SkillManager Instance;

        private void Awake()
        {
            // Null until this component awakes; another instance would replace it.
            Instance = this;
        }
    }
}
