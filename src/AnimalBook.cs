/*
 * Holds inspector-assigned arrays of open buttons and animals plus a public int, while its Unity
 * callbacks and TransformAnimals have empty bodies.
 */
using UnityEngine;

namespace FarmMerge
{
    public class AnimalBook : MonoBehaviour
    {
        [SerializeField] private GameObject[] openButtons;
        [SerializeField] private GameObject[] animals;

        public int vai;
        void Start()
        {
        }

        void Update()
        {
        }

        public void TransformAnimals()
        {
        }
    }
}
