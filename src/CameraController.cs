/*
 * Moves the camera between following a character and fixed framings of farm spots. FixedUpdate
 * works only while startMerge is true. BackLerp eases toward the followed character until it is
 * within 0.1 units and then sets ativeLerpCalculate; from then on TargetPlayer keeps following
 * playerTwo. Most Anim and point methods clear startMerge, hide gm.playerInputs and take one Lerp
 * step toward a framing per call. The Back methods turn both on again. The static Instance and the
 * two Action events are shared with other classes and cleared in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.UI;
using System;
using Cinemachine;

namespace FarmMerge{
    public class CameraController : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake. FeedTheCow, OpenDoor and AtiveAttackEnemy reach GameManager and stopTarget
        /// through it.
        /// </summary>
        public static CameraController Instance;
        
        /// <summary>
        /// Raised only through the private ActiveAnimCam, and cleared in OnDestroy.
        /// </summary>
        public static Action OnActiveAnimCam;

        /// <summary>
        /// Raised only through the private DesableAnimCam, and cleared in OnDestroy.
        /// </summary>
        public static Action OnDesableAnimCam;

        public GameManager gm;

        [SerializeField]
        private float offsetY;

        [SerializeField]
        private float offsetZ;

        [SerializeField]
        private float offsetX;

        [SerializeField]
        private float rotationX;

        [SerializeField]
        private float speedRotation;

        [HideInInspector]
        public float speedZ = -0.049f;

        [HideInInspector]
        public float speedX = 0.000025f;

        [SerializeField]
        private float valueAddSpeedZ;

        [SerializeField]
        private float valueAddSpeedX;

        /// <summary>
        /// Lerp factor per second: each step moves smoft times deltaTime of the remaining gap. At
        /// 0.05 with a 0.02 fixed step, the camera closes 0.1 percent of the gap per FixedUpdate.
        /// </summary>
        public float smoft = 0.05f;

        [SerializeField]
        private float speedAnimation = 45;

        [SerializeField]
        private Transform player;

        [SerializeField]
        private Transform savePlayer;

        [SerializeField]
        private Transform playerTwo;

        [SerializeField]
        private Transform storeMilk;

        [SerializeField]
        private Transform pointSpwanCow;

        [SerializeField]
        private Transform objectPlantation;

        [SerializeField]
        private Transform pointCurral;

        [SerializeField]
        private Transform skillStore;

        [SerializeField]
        private Transform areaBarn;

        [SerializeField]
        private GameObject objectStoreMilk;

        [HideInInspector]
        public GameObject doorCorral;

        [SerializeField]
        private GameObject buttonExitCorral;

        /// <summary>
        /// Gates all of FixedUpdate; while it is false, FixedUpdate does nothing.
        /// </summary>
        public bool startMerge = false;

        /// <summary>
        /// Set by BackLerp once the camera is within 0.1 units of its goal. TargetPlayer moves the
        /// camera only while this is true, unless backTarget is set.
        /// </summary>
        [HideInInspector]
        public bool ativeLerpCalculate;

        /// <summary>
        /// FeedTheCow sets this while the player stands at its spot. While it is true, FixedUpdate
        /// follows only when PlayerControllerTwo.targetPoint is set.
        /// </summary>
        public bool stopTarget;

        /// <summary>
        /// Makes TargetPlayer ease to a fixed offset of 7 up and 10 back from playerTwo instead of
        /// the serialized offsets.
        /// </summary>
        public bool backTarget;

        public bool targetStore;

        private Camera cameraComponent;

        public GameObject cam;

        public CinemachineVirtualCamera cinemachine;

        private Vector3 cameraPosition;


        /// <summary>
        /// GetInt returns 0 when the key is missing, so a first run also takes this branch. It puts
        /// the PlayerMove among the parent's children and the camera at savePlayer, with the camera
        /// offset by offsetY and offsetZ but not offsetX.
        /// </summary>
        private void Awake(){
            Instance = this;
            
            if(PlayerPrefs.GetInt(Constants.serializedFieldTutorial) == 0){

                CameraController.Instance.startMerge = false;

                this.gameObject.transform.parent.GetComponentInChildren<PlayerMove>().gameObject.transform.position = savePlayer.transform.position;

                this.gameObject.transform.position = savePlayer.transform.position + new Vector3(0, offsetY, offsetZ);
                
                this.gameObject.transform.rotation = Quaternion.Euler(rotationX, 0, 0);
            
            }
        }

        private void Start(){
            SkillManager.Instance.gameObject.SetActive(false);

            // Overwrites any gm set in the inspector with the scene object named GameManager.
            gm = GameObject.Find("GameManager").GetComponent<GameManager>();

            cameraComponent = this.gameObject.GetComponent<Camera>();
        }

        /// <summary>
        /// BackLerp runs first, and on the frame it arrives TargetPlayer may also run. Following
        /// happens when targetPoint is set or stopTarget is clear. Without an NpcAnimationManager,
        /// child 0 is then snapped to a fixed rotation by a zero-length tween, unless targetPoint
        /// is set or the character is in the barn. With one, the snap happens only while normalMove
        /// holds.
        /// </summary>
        private void FixedUpdate(){

            if(startMerge){

                if(!ativeLerpCalculate){
                    BackLerp();
                }

                if(playerTwo.GetComponent<PlayerControllerTwo>()){

                    if(playerTwo.GetComponent<PlayerControllerTwo>().targetPoint || !stopTarget){

                        TargetPlayer();

                        if(!playerTwo.GetComponent<NpcAnimationManager>()){

                            if(playerTwo.GetComponent<PlayerControllerTwo>().targetPoint){
                                return;
                            }

                            if(!playerTwo.GetComponent<PlayerControllerTwo>().inBarn){

                                playerTwo.transform.GetChild(0).transform.DORotate(new Vector3(-85, 140.312286f, 0f), 0); 

                            }

                        }else if(playerTwo.GetComponent<NpcAnimationManager>().normalMove){
                            playerTwo.transform.GetChild(0).transform.DORotate(new Vector3(-85, 140.312286f, 0f), 0);
                        }
                    }
                
                }

            }else{

                return;

            }
        }

        void BackLerp(){

            // Below level 11 the camera eases toward playerTwo; from level 11 on it eases toward
            // player. Each branch checks completion against the player it eases toward.
            if(gm.level < 11){

                transform.position = Vector3.Lerp(transform.position,playerTwo.transform.position + new Vector3(offsetX, offsetY, offsetZ),smoft * Time.deltaTime);
                
                transform.rotation = Quaternion.Euler(rotationX, rotationX, 0);

                // Only this branch disables SkillStarterCheckPoint, and it does so on every call.
                this.gameObject.GetComponent<SkillStarterCheckPoint>().enabled = false;
                
                // The Lerp never quite arrives, and stalls at float precision, so the ease counts
                // as done within a tenth of a unit.
                if(Vector3.Distance(playerTwo.transform.position, transform.position - new Vector3(offsetX, offsetY, offsetZ)) < 0.1f){
                    ativeLerpCalculate = true;
                    return;
                }

            }else{

                transform.position = Vector3.Lerp(transform.position,player.transform.position + new Vector3(offsetX, offsetY, offsetZ),smoft * Time.deltaTime);
                
                transform.rotation = Quaternion.Euler(rotationX, rotationX, 0);

                if(Vector3.Distance(player.transform.position, transform.position - new Vector3(offsetX, offsetY, offsetZ)) < 0.1f){
                    ativeLerpCalculate = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Called from FixedUpdate only after PlayerControllerTwo was found, so the first check
        /// passes there.
        /// </summary>
        void TargetPlayer(){

            if(playerTwo.GetComponent<PlayerControllerTwo>() || playerTwo.GetComponent<NpcAnimationManager>()){

                if(!backTarget){

                    // Until BackLerp has arrived, this returns without touching rotation or
                    // gm.game.
                    if(!ativeLerpCalculate){
                        return;
                    }else{
                        transform.position = Vector3.Lerp(transform.position,playerTwo.transform.position + new Vector3(offsetX, offsetY, offsetZ),smoft * Time.deltaTime);
                    }

                    transform.rotation = Quaternion.Euler(rotationX, rotationX, 0);

                    // Re-enables gm.game every call while its parent is active and the corral exit
                    // button is hidden.
                    if(gm.game.gameObject.transform.parent.gameObject.activeInHierarchy & !buttonExitCorral.activeInHierarchy){

                        gm.game.gameObject.SetActive(true);
                    }

                }else{

                    // Uses fixed offsets of 0, 7 and -10 from playerTwo, not offsetX, offsetY and
                    // offsetZ.
                    transform.position = Vector3.Lerp(transform.position,new Vector3(playerTwo.position.x, playerTwo.position.y + 7, playerTwo.position.z - 10), smoft * Time.deltaTime);

                    transform.rotation = Quaternion.Euler(rotationX, rotationX, 0);
                }
                
            }

        }

        /// <summary>
        /// A single Lerp call moves the camera only one smoft step toward 7 above and 15 back from
        /// skillStore. With startMerge now false, FixedUpdate no longer moves it.
        /// </summary>
        public void SkillStore(){
            startMerge = false;

            gm.playerInputs.SetActive(false);

            gm.game.SetActive(false);
            
            transform.position = Vector3.Lerp(transform.position, new Vector3(skillStore.position.x, skillStore.position.y + 7f, skillStore.position.z - 15),smoft * Time.deltaTime);

            transform.rotation = Quaternion.Euler(rotationX, 0, 0);
        }

        /// <summary>
        /// Takes the same single step as SkillStore, toward pointCurral.
        /// </summary>
        public void PointCurral(){

            startMerge = false;

            gm.game.SetActive(false);

            gm.playerInputs.SetActive(false);

            transform.position = Vector3.Lerp(transform.position, new Vector3(pointCurral.position.x, pointCurral.position.y + 7, pointCurral.position.z - 15), smoft * Time.deltaTime);

            transform.rotation = Quaternion.Euler(rotationX, 0, 0);

        }
        
        
        // Animações
        
        public void AnimSeed(){

            startMerge = false;

            gm.game.SetActive(false);

            gm.playerInputs.SetActive(false);

            // Widens the view to 80 through DynamicFieldOfView before the one-step move. That move
            // uses a fixed factor of 2.5 per second rather than smoft.
            GetComponent<DynamicFieldOfView>().FieldOfViewCam(80);

            transform.position = Vector3.Lerp(transform.position, new Vector3(objectPlantation.position.x + 4, objectPlantation.position.y + 1.5f, objectPlantation.position.z  + 6),2.5f * Time.deltaTime);

            transform.rotation = Quaternion.Euler(23f, -79f, 0);

        }
        
        /// <summary>
        /// Restores following and input, but leaves gm.game and the field of view as AnimSeed set
        /// them.
        /// </summary>
        public void BackAnimSeed(){

            startMerge = true;

            gm.playerInputs.SetActive(true);
        }

        public void AnimCameraBarn(){

            // The coroutine starts first and hands control back after 4 seconds, wherever the
            // camera has reached.
            StartCoroutine(BackPlayerMove());

            startMerge = false;

            gm.playerInputs.SetActive(false);

            transform.position = Vector3.Lerp(transform.position, new Vector3(areaBarn.position.x, areaBarn.position.y + 10f, areaBarn.position.z - 20),2 * Time.deltaTime);

            transform.rotation = Quaternion.Euler(25, 25, 0);

        }

        IEnumerator BackPlayerMove(){

            yield return new WaitForSeconds(4);

            startMerge = true;

            gm.playerInputs.SetActive(true);
        }

        public void AnimMik(){

            startMerge = false;

            gm.playerInputs.SetActive(false);

            // Starts the milk store's particles before a single step that uses a fixed factor of
            // 8.
            objectStoreMilk.GetComponent<StoreMilkController>().activeParticlesEvent();

            transform.position = Vector3.Lerp(transform.position, new Vector3(storeMilk.transform.position.x, storeMilk.transform.position.y + 5.5f, storeMilk.transform.position.z  - 12.5f),8 * Time.deltaTime);

            transform.rotation = Quaternion.Euler(12.5f, 25, 0);

        }

        public void AnimFeedCow(){

            startMerge = false;

            gm.playerInputs.SetActive(false);

            transform.position = Vector3.Lerp(transform.position, new Vector3(areaBarn.position.x, areaBarn.position.y + 6, areaBarn.position.z - 14f),2.5f * Time.deltaTime);

            transform.rotation = Quaternion.Euler(31, 36, 0);
        }

        public void BackFeedCow(){

            startMerge = true;

            gm.playerInputs.SetActive(true);

        }

        /// <summary>
        /// Leaves startMerge and input as they are. If startMerge is true, FixedUpdate keeps easing
        /// toward the player at the same time.
        /// </summary>
        public void AnimSpwanCow(){

            transform.position = Vector3.Lerp(transform.position, new Vector3(pointSpwanCow.position.x, pointSpwanCow.position.y + 8, pointSpwanCow.position.z - 5f),2.5f * Time.deltaTime);

            transform.rotation = Quaternion.Euler(55, 25, 0);
        }

        public void AnimBackSpwanCow(){

            startMerge = true;

            gm.playerInputs.SetActive(true);

        }

    
        /// <summary>
        /// Also ends the tutorial move in AnimCamStore.
        /// </summary>
        public void BackPlayer(){

            startMerge = true;

            gm.playerInputs.SetActive(true);

        }

        private void ActiveAnimCam(){
            if(OnActiveAnimCam != null)
                OnActiveAnimCam();
        }

        private void DesableAnimCam(){
            if(OnDesableAnimCam != null)
                OnDesableAnimCam();
        }
        public void AnimationCamTutotialMilk(){
            // The coroutine is owned by the FeedTheCow component on this object, so one must be
            // there, and the coroutine stops if that component is destroyed.
            GetComponent<FeedTheCow>().StartCoroutine(AnimCamStore());
        }
        
        IEnumerator AnimCamStore(){

            startMerge = false;
            
            gm.playerInputs.SetActive(false);

            // After the one-second wait the camera eases to the store a step a frame, then gives
            // control back.
            yield return new WaitForSeconds(1f);

            // The goal is 5 right, 2.8 up and 5 back from the milk store.
            Vector3 store = new Vector3(storeMilk.transform.position.x + 5, storeMilk.transform.position.y + 2.8f, storeMilk.transform.position.z - 5f);

            // With factor 8 at 60 frames a second, each frame closes about 13 percent of the gap.
            // From 10 units away, the 0.1 goal is reached in about 32 frames.
            while(Vector3.Distance(transform.position, store) > 0.1f){

                transform.position = Vector3.Lerp(transform.position, store,8 * Time.deltaTime);

                transform.rotation = Quaternion.Euler(17, -25, 0);

                yield return null;
            }

            BackPlayer();
        }

        /// <summary>
        /// Clears the statics so the instance and the handlers added to these events are not kept
        /// after this camera is destroyed.
        /// </summary>
        private void OnDestroy() {
            CameraController.Instance = null;

            OnActiveAnimCam = null;

            OnDesableAnimCam = null;
        }
    }
}
