/*
 * Update runs the animal's carry state each frame. While a merge drag is on, it resubscribes the
 * input handlers; a carried animal is held beside the joystick canvas and clamped to the pen, and
 * otherwise the Merge flags are cleared. Pressing on the animal's model starts DragUpdate, which
 * pushes the rigidbody toward the pointer every fixed step until EndPressed clears activatedMerge.
 * Trigger handlers for Outside and insideArea zones set outCorral, beOutCorral and fall, which
 * Update and the collectors read. OnTriggerStay points the ArrowManager arrow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;



namespace FarmMerge
{
    /// <summary>
    /// Drags one animal inside the pen with physics forces and keeps it inside the pen's x and z
    /// bounds. The first one to wake is kept as Instance.
    /// </summary>
    public partial class TapToMerge : MonoBehaviour
    {
        public static TapToMerge Instance;
        /// <summary>
        /// Added to the canvas position, not just the animal's, in the drag-released and
        /// out-of-corral branches, so both drift every frame: with offset (0, 0, 0.1), ten frames
        /// move them 1 unit along z.
        /// </summary>
        public Vector3 offset;
        private Rigidbody rb;
        private BoxCollider bCol;
        [SerializeField] private GameObject canvasJoystick;
        [SerializeField] private GameObject backJoystick;
        [SerializeField] private GameObject positionBack;
        [SerializeField] private GameObject myPredict;
        [SerializeField] private GameObject visualAnimalShadow;
        [SerializeField] private Mesh[] meshVisualsShadow;
        [SerializeField] private string myName;
        [SerializeField] private Merge mr;

        public bool activatedMerge;
        public Vector3 positionInCorral;
        public bool outCorral;
        /// <summary>
        /// Set on entering an Outside zone; at the end of that frame's Update it clears active and
        /// then itself.
        /// </summary>
        public bool beOutCorral;
        public bool active;
        public bool dragReleased;
        /// <summary>
        /// CollectBacon and CollectMilk also read and write this flag; here, entering Outside or
        /// leaving insideArea sets it.
        /// </summary>
        public bool fall;
        public bool insideCorral;
        [SerializeField] public InputAction mouseClick;
        [SerializeField] private float mouseDragPhysicsSpeed = 0.1f; // change this value to alter speed
        [SerializeField] private float mouseDragSpeed = 1;
        private float initialDistance;
        Camera mainCamera;
        private Vector3 velocity;
        private WaitForFixedUpdate waitForFixedUpdate;


        #region unity methods

        private void Awake()
        {

            // The first TapToMerge to wake becomes Instance; every animal and item keeps its own.
            if (Instance == null)
            {
                Instance = this;
            }

        }

        private void Start()
        {
            rb = GetComponent<Rigidbody>();
            bCol = GetComponent<BoxCollider>();
            dragReleased = false;
            mainCamera = Camera.main;
            waitForFixedUpdate = new WaitForFixedUpdate();
        }

        private void Update()
        {
            // Keeps only the vertical speed, except during a merge drag, when the full velocity is
            // kept.
            velocity = new Vector3(0, rb.velocity.y, 0);

            if (activatedMerge)
            {
                velocity = rb.velocity;
                // This runs every frame while activatedMerge is true, so each handler is removed
                // before it is added and stays subscribed once; EndPressed removes that copy.
                mouseClick.started -= MousePressed;
                mouseClick.started += MousePressed;
                mouseClick.canceled -= EndPressed;
                mouseClick.canceled += EndPressed;
            }

            if (active)
            {

                // Index 1 while carried and 0 otherwise, so the array needs at least two meshes.
                visualAnimalShadow.GetComponent<MeshFilter>().mesh = meshVisualsShadow[1];
                // The shadow takes the material of the skinned model found by following the first
                // child three times below this object.
                visualAnimalShadow.GetComponent<MeshRenderer>().material = this.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<SkinnedMeshRenderer>().material;


                this.GetComponent<BoxCollider>().enabled = false;
                // The animal is held at (0.7, 0, -0.5) from the joystick canvas, which stays put.
                this.transform.position = canvasJoystick.transform.position + new Vector3(0.7f, 0, -0.5f);

                backJoystick.SetActive(false);
                // Detached from its parent each frame while carried; SetParent keeps the world
                // position by default.
                canvasJoystick.transform.SetParent(null);

                // Clamps z to the range -5 to 35 and x to at least -22: (-30, 0, 40) becomes (-22,
                // 0, 35).
                if (this.transform.position.z > 35)
                {
                    this.transform.position = new Vector3(this.transform.position.x, transform.position.y, 35);
                }
                if (this.transform.position.z < -5)
                {
                    this.transform.position = new Vector3(this.transform.position.x, transform.position.y, -5);
                }

                if (this.transform.position.x < -22)
                {
                    this.transform.position = new Vector3(-22, this.transform.position.y, this.transform.position.z);
                }
                if (this.transform.position.z < -48)
                {
                    this.transform.position = new Vector3(-48, this.transform.position.y, this.transform.position.z);
                }

                if (this.transform.position.z < -22)
                {
                    this.transform.position = new Vector3(this.transform.position.x, transform.position.y, -22);
                }
                if (this.transform.position.z < -48)
                {
                    this.transform.position = new Vector3(this.transform.position.x, transform.position.y, -48);
                }
            }
            else
            {
                mr.hungerIsActivated = false;
                mr.satietyIsActivated = false;
                visualAnimalShadow.GetComponent<MeshFilter>().mesh = meshVisualsShadow[0];
            }

            // Anything above 0.74 is pulled down to 0.07, so an animal at y 1.0 lands at 0.07.
            if (transform.position.y > 0.74f)
            {
                transform.position = new Vector3(transform.position.x, 0.07f, transform.position.z);
            }

            // Only the first matching branch runs: a carried animal that has been released moves
            // with the canvas and its position is stored.
            if (active && dragReleased)
            {
                this.GetComponent<BoxCollider>().enabled = false;
                this.transform.position = canvasJoystick.transform.position += offset;
                positionInCorral = transform.position;
            }
            else if (!active && dragReleased)
            {

                this.GetComponent<BoxCollider>().enabled = true;

            }
            else if (active && outCorral)
            {
                this.transform.position = canvasJoystick.transform.position += offset;
            }
            else if (!active)
            {

                // Reached only when the animal is neither carried nor released. It clears the
                // corral flags and clamps: z above 38 becomes 38, z below -50 becomes -48 (so -60
                // ends at -48 while -49 is left as is), and x below -22 becomes -22.
                outCorral = false;
                dragReleased = false;

                if (transform.position.z > 38)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, 38);
                }

                if (transform.position.z < -50f)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, -48);
                }

                if (transform.position.x < -22)
                {
                    transform.position = new Vector3(-22, transform.position.y, transform.position.z);
                }

            }

            if (beOutCorral)
            {
                active = false;
                beOutCorral = false;
            }
        }

        /// <summary>
        /// Inspector links are replaced by looking up scene objects by name; GameObject.Find
        /// returns null when no active object has that name.
        /// </summary>
        private void OnEnable()
        {
            canvasJoystick = GameObject.Find("CanvasJoystick");
            backJoystick = GameObject.Find("BackOnDisplay");
            positionBack = GameObject.Find("BackPosition");
            myPredict = GameObject.Find("Predict");
        }

        private void OnDisable()
        {
            canvasJoystick = GameObject.Find("CanvasJoystick");
            backJoystick = GameObject.Find("BackOnDisplay");
            positionBack = GameObject.Find("BackPosition");
            myPredict = GameObject.Find("Predict");
        }


        #endregion

        #region inputSystem

        /// <summary>
        /// Reads the pointer from the legacy Input.mousePosition. Only a hit on the child of this
        /// object's first child starts the drag, and the camera distance is stored for DragUpdate.
        /// </summary>
        void MousePressed(InputAction.CallbackContext context)
        {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                GameObject clickedObject = hit.collider.gameObject;
                if (clickedObject == transform.GetChild(0).GetChild(0).gameObject)
                {
                    initialDistance = Vector3.Distance(clickedObject.transform.position, mainCamera.transform.position);
                    StartCoroutine(DragUpdate(clickedObject));
                }
            }
        }

        void EndPressed(InputAction.CallbackContext context)
        {
            if (activatedMerge)
            {
                // Clearing activatedMerge ends DragUpdate's loop at its next check, and both
                // handlers that Update added are removed.
                StopCoroutine("DragUpdate");
                activatedMerge = false;
                if (beOutCorral)
                {
                    active = false;
                }
                mouseClick.started -= MousePressed;
                mouseClick.canceled -= EndPressed;
            }
        }

        private IEnumerator DragUpdate(GameObject clickedObject)
        {
            // The drag goes on only if the animal is carried and insideCorral is set when the
            // coroutine starts; EndPressed can end it later.
            activatedMerge = active && insideCorral;
            // The force uses this local 0.02, not the serialized field of the same name.
            float mouseDragPhysicsSpeed = 0.02f;
            while (activatedMerge)
            {
                Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
                Vector3 targetPoint = ray.GetPoint(initialDistance);

                Vector3 moveDiff = targetPoint - clickedObject.transform.position;
                // VelocityChange adds moveDiff times 0.02 to the velocity regardless of mass: a
                // target 5 units away along x adds 0.1 per fixed step.
                rb.AddForce(moveDiff * mouseDragPhysicsSpeed, ForceMode.VelocityChange);
                Vector3 horizontalVelocity = new Vector3(rb.velocity.x, 0, rb.velocity.z);
                Debug.LogWarning(horizontalVelocity);
                // The clicked object is this transform's first grandchild, so two parents up is
                // this component.
                clickedObject.transform.parent.parent.GetComponent<TapToMerge>().velocity = rb.velocity;
                myPredict.transform.position = new Vector3(0, 0, 0);
                yield return waitForFixedUpdate;
            }
        }
        #endregion



        #region CollisionsCorralArea

        private void OnTriggerStay(Collider other)
        {
            // While carried and overlapping any other collider, the arrow is pointed at that
            // collider with 1, and again with 2 inside an Outside zone. The Merge flags are
            // cleared either way.
            if (active && other.gameObject != this.gameObject)
            {
                mr.hungerIsActivated = false;
                mr.satietyIsActivated = false;
                ArrowManager.Instance.DestinyArrow(other.transform.position, 1);
                ArrowManager.Instance.offArrow = false;
                if (other.CompareTag("Outside"))
                {
                    outCorral = true;
                    ArrowManager.Instance.DestinyArrow(other.transform.position, 2);
                }
            }
            else
            {
                mr.hungerIsActivated = false;
                mr.satietyIsActivated = false;
            }
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag("Outside"))
            {
                outCorral = true;
                beOutCorral = true;
                fall = true;
            }

            if (other.CompareTag("insideArea"))
            {
                outCorral = false;
                beOutCorral = false;
                // Unity's Vector3 equality allows a small tolerance, so active is set again only
                // when the animal sits at the canvas position.
                if (this.transform.position == canvasJoystick.transform.position && active == false)
                {
                    active = true;
                }
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag("Outside"))
            {
                outCorral = false;
                beOutCorral = false;
                // Leaving Outside stops a drag by calling EndPressed with a default context, which
                // EndPressed does not read.
                EndPressed(new InputAction.CallbackContext());
            }

            if (other.CompareTag("insideArea"))
            {
                outCorral = true;
                fall = true;
            } 
        }
        #endregion
    }
}
