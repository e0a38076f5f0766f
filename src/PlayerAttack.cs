/*
 * Keeps a list of lurking enemies, targets the nearest one, and shows the sword when that target
 * is within reach. AddList collects EnemyController children of the EnemyManager whose moveMent is
 * Lurking. Each frame, CheckIndex drops deactivated enemies and retargets the nearest by squared
 * distance. Attack then shows the sword when the cooldown has passed, the player is not planting
 * and the target is closer than 0.5 units. StartRotating turns the player toward the current
 * target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace FarmMerge
{
    public partial class PlayerAttack : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Start rather than Awake, so it is null until this component's Start has run.
        /// </summary>
        public static PlayerAttack Instance;
        [Header ("Pos : 0100")]
        public List<EnemyController> enemys = new List<EnemyController> ();
        [SerializeField] private GameObject objectSword;
        /// <summary>
        /// This caches the EnemyManager transform once, and AddList searches its children.
        /// </summary>
        private Transform enemysManagers;
        private Transform target;
        [HideInInspector] public bool notEnemy, checkSpwanEnemys;
        private bool stopCheckAttack;
        [SerializeField] float timeSword;
        float nextSowrd;
        Coroutine LookCoroutine;
        private int nearestEnemyIndex;
        public bool stopCallSound;

        private void Start ()
        {
            Instance = this;
            // EnemyManager.Instance must already be set when this Start runs.
            enemysManagers = EnemyManager.Instance.transform;
        }

        void Update ()
        {
            CheckIndex ();
            Attack ();
        }

        public int GetNearEnemyIndex (List<EnemyController> checkDistanciaEnemys, Vector3 comparePos)
        {
            // An empty list yields 99, and CheckIndex only indexes with the result when the list
            // is non-empty.
            if (checkDistanciaEnemys.Count == 0)
                return 99;

            int nearestIndex = 99;
            float nearestDistanceSqr = Mathf.Infinity;

            for (int enemyIndex = 0; enemyIndex < checkDistanciaEnemys.Count; enemyIndex++)
            {
                // Calculate squared distance (avoid square root for performance)
                float distanceSqr = (checkDistanciaEnemys[enemyIndex].transform.position - comparePos).sqrMagnitude;

                // Update nearest index if a closer target is found
                if (distanceSqr < nearestDistanceSqr)
                {
                    nearestDistanceSqr = distanceSqr;
                    nearestIndex = enemyIndex;
                }
            }

            return nearestIndex;
        }

        void CheckIndex ()
        {
            if (enemys.Count > 0)
            {
                // Inactive enemies are pruned first, since GetNearEnemyIndex does not skip them.
                CheckList ();

                nearestEnemyIndex = GetNearEnemyIndex (enemys, transform.position);
                // The count is checked again because pruning may have emptied the list.
                if (enemys.Count > 0)
                    target = enemys[nearestEnemyIndex].transform;
            }
        }
        public void AddList ()
        {
            if (enemys.Count == 0)
            {
                // The default GetComponentsInChildren skips inactive children, and only enemies
                // lurking at call time are added.
                foreach (EnemyController c in enemysManagers.GetComponentsInChildren<EnemyController> ())
                {
                    if (c.moveMent == EnemyController.MoveMent.Lurking)
                    {
                        enemys.Add (c);
                    }
                }
            }
            else
            {
                foreach (EnemyController c in enemysManagers.GetComponentsInChildren<EnemyController> ())
                {
                    if (c.moveMent == EnemyController.MoveMent.Lurking)
                    {
                        // This skips enemies already listed, so repeated calls do not duplicate
                        // entries.
                        if (!enemys.Contains (c))
                        {
                            enemys.Add (c);
                        }
                    }
                }
            }
        }

        void CheckList ()
        {
            // Walks backwards so a removal does not skip the next element.
            for (int i = enemys.Count - 1; i >= 0; i--)
            {
                if (enemys[i].gameObject.activeSelf == false)
                    enemys.Remove (enemys[i]);
            }
        }

        void Attack ()
        {
            if (PlayerController.isPlanting)
                return;
            if (enemys.Count == 0)
                return;
            // The cooldown is set only after an in-range swing; with timeSword 0.8 and a swing at
            // t=10, the next can come after 10.8.
            if (Time.time > nextSowrd)
            {
                if (Vector3.Distance (transform.position, target.position) >= 0.5f)
                    return;

                // Nothing in this class resets stopCallSound, so the sound plays once until other
                // code clears the public flag.
                if (!stopCallSound)
                {
                    PlayerController.Instance.AudioPlayer (0);
                    stopCallSound = true;
                }

                // Nothing in this class hides objectSword again.
                objectSword.SetActive (true);
                nextSowrd = Time.time + timeSword;
            }
        }

        void OnTriggerExit (Collider other)
        {
            if (other.CompareTag ("enemy"))
            {
                // A deactivated enemy is then removed from the list by CheckList on the next
                // frame.
                other.gameObject.SetActive (false);
            }
        }

        public void StartRotating ()
        {
            if (notEnemy)
                return;
            if (enemys.Count == 0) return;
            // target comes from the last CheckIndex.
            LookCoroutine = StartCoroutine (LookAt ());
        }

        IEnumerator LookAt ()
        {
            if (enemys.Count > 0)
            {
                Quaternion lookRotation = Quaternion.LookRotation (target.position - transform.position);
                float time = 0;

                while (time < 1)
                {
                    transform.rotation = Quaternion.Slerp (transform.rotation, lookRotation, time);
                    // At 60 fps each frame adds about 0.75, so the slerp lasts about two frames
                    // before the exact LookAt snap.
                    time += Time.deltaTime * 45;
                    yield return null;
                }
                transform.LookAt (target);
            }
        }
    }
}
