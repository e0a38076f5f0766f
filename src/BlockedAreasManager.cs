/*
 * Holds a list of ManagerGrid objects, a flag that starts false, and serialized Transforms for a
 * grid and a player.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public class BlockedAreasManager : MonoBehaviour
    {
        /// <summary>
        /// The list is initialised with the field, so it is never null, even before Start runs.
        /// </summary>
        private List<ManagerGrid> obejectsUnlocks = new List<ManagerGrid>();
        private bool addList = false;
        [SerializeField] private Transform grid;
        [SerializeField] private Transform player;

       private void Start() 
        {
            
        }

        private void Update() 
        {

        }
        private void AddListObject()
        {
        
        }
        //Check if the object is visible
        private void CheckObjects()
        {
        }
    }
}
