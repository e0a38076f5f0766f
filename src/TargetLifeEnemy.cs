/*
 * Declares a Unity component that keeps a camera, a bar object and its parent Transform, plus
 * serialized UI bar and parent objects, and exposes two static Action delegates that other code
 * can subscribe to and invoke.
 */
using System;
using UnityEngine;
namespace FarmMerge
{
    public class TargetLifeEnemy : MonoBehaviour
    {
        private void Awake()
        {
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        private void TargetUi()
        {
        }

        private void ActiveLifeBar()
        {
        }

        public void DestroyVar()
        {
        }

        public void DemageBar()
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Static, so all instances share these delegates, and a subscriber stays attached across
        /// instances until it is removed.
        /// </summary>
        public static Action OndestroyVar;

        public static Action OnActiveLifeBar;

        private Camera cam;

        private GameObject var;

        private Transform parentBar;

        [SerializeField]
        private GameObject uiBar;

        [SerializeField]
        private GameObject myParent;
    }
}
