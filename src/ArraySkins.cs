/*
 * Holds an array of skin objects and a static callback; Start is empty.
 */
using UnityEngine;
using System;
using DG.Tweening;

namespace FarmMerge
{
    public class ArraySkins : MonoBehaviour
    {
        public static Action OnSelectSkinArray;
        [SerializeField] private GameObject[] skins;

        private void Start()
        {
            
        }
    }
}
