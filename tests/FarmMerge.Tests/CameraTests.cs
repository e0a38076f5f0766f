/*
 * Exercises CameraController in a full farm rig: Rig builds the GameManager, the farmer, the
 * second player and the camera, sets the Tutorial pref when asked, loads everything and steps the
 * engine once, then keeps the inputs, game UI and both players in fields for the tests. The tests
 * check the snap to the Save point on a first run, the eased follow of the second player at offset
 * (0, 8, -6) after BackPlayer, the switch to the farmer from level 11, and how each camera move
 * turns inputs, UI and startMerge off until its matching back call.
 */
using UnityEngine;
using Xunit;

namespace FarmMerge.Tests
{
    public class CameraTests : HostTest
    {
        private GameObject inputs;
        private GameObject game;
        private GameObject farmer;
        private GameObject playerTwo;

        /// <summary>
        /// Makes a named object at the given position and returns its transform, for use as a
        /// camera target.
        /// </summary>
        private static Transform Point(string name, Vector3 position)
        {
            GameObject go = Obj(name);
            go.transform.position = position;
            return go.transform;
        }

        /// <summary>
        /// The farm camera (offset 0, 8, -6, fast easing) beside the farmer, the second player,
        /// the GameManager holding the inputs and the game UI, and the points the moves frame.
        /// </summary>
        private CameraController Rig(bool tutorialDone, int level = 0)
        {
            if (tutorialDone)
            {
                // Stored before anything is loaded, so it is already present on the first step;
                // with it, that step leaves the farmer and the camera where they are.
                PlayerPrefs.SetInt("Tutorial", 1);
            }
            GameObject manager = Obj("GameManager");
            Add<DataManager>(manager);
            inputs = Obj("Inputs");
            GameObject hud = Obj("Hud");
            game = Obj("Game", null, hud);
            Add<GameManager>(manager, ("timeMenssager", 100f), ("playerInputs", inputs), ("game", game), ("level", level));
            GameObject skills = Obj("Skills");
            Add<SkillManager>(skills);
            GameObject root = Obj("Farm");
            farmer = Obj("Player", "Player", root);
            farmer.transform.position = new Vector3(-5f, 0f, 0f);
            Add<PlayerMove>(farmer);
            playerTwo = Obj("PlayerTwo");
            Add<PlayerControllerTwo>(playerTwo);
            GameObject model = Obj("Model", null, playerTwo);
            GameObject camera = Obj("Camera", "MainCamera", root);
            Add<DynamicFieldOfView>(camera, ("cam", Add<Camera>(camera)));
            Add<SkillStarterCheckPoint>(camera);
            GameObject milkStore = Obj("MilkStore");
            Add<StoreMilkController>(milkStore, ("particles", new ParticleSystem[0]));
            // Save (10, 0, 5) is the start point; Store (40, 0, 0) is handed to every other target
            // field, so each move aims there.
            Transform[] points = { Point("Save", new Vector3(10f, 0f, 5f)), Point("Store", new Vector3(40f, 0f, 0f)) };
            GameObject exit = Obj("ExitCorral");
            CameraController cc = Add<CameraController>(camera, ("offsetY", 8f), ("offsetZ", -6f), ("rotationX", 30f), ("smoft", 25f),
                ("savePlayer", points[0]), ("player", farmer.transform), ("playerTwo", playerTwo.transform), ("buttonExitCorral", exit),
                ("skillStore", points[1]), ("pointCurral", points[1]), ("objectPlantation", points[1]), ("storeMilk", points[1]),
                ("areaBarn", points[1]), ("pointSpwanCow", points[1]), ("objectStoreMilk", milkStore));
            // All objects go to Load in one call, then a single step runs before any test code.
            Load(manager, inputs, hud, game, skills, root, farmer, playerTwo, model, milkStore, camera);
            Engine.Step();
            return cc;
        }

        [Fact]
        public void CameraSnapsToTheStartPointAndFollowsTheSecondPlayer()
        {
            CameraController cc = Rig(false);
            Near(new Vector3(10f, 0f, 5f), farmer.transform.position);
            // Save point (10, 0, 5) plus offset (0, 8, -6) gives (10, 8, -1).
            Near(new Vector3(10f, 8f, -1f), cc.transform.position);
            Assert.True(cc.transform.rotation == Quaternion.Euler(30f, 0f, 0f));
            Assert.False(cc.startMerge);
            game.SetActive(false);
            playerTwo.transform.position = new Vector3(3f, 0f, 0f);
            cc.BackPlayer();
            Run(1f);
            // After a second of easing at smoft 25 the camera sits at the second player's (3, 0,
            // 0) plus the offset, and by then the game UI is active again and
            // SkillStarterCheckPoint disabled.
            Near(new Vector3(3f, 8f, -6f), cc.transform.position);
            Assert.True(cc.ativeLerpCalculate);
            Assert.True(game.activeSelf);
            Assert.False(cc.GetComponent<SkillStarterCheckPoint>().enabled);
            playerTwo.transform.position = new Vector3(6f, 0f, 2f);
            Run(0.5f);
            // (6, 0, 2) plus (0, 8, -6) gives (6, 8, -4): the follow keeps tracking the second
            // player after the hand-over.
            Near(new Vector3(6f, 8f, -4f), cc.transform.position);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void AfterTheTutorialNothingIsSnapped()
        {
            CameraController cc = Rig(true);
            Near(new Vector3(-5f, 0f, 0f), farmer.transform.position);
            Near(Vector3.zero, cc.transform.position);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(10, 5f)]
        [InlineData(11, -5f)]
        public void FromLevelElevenTheCameraEasesTowardTheFarmer(int level, float x)
        {
            CameraController cc = Rig(true, level);
            playerTwo.transform.position = new Vector3(5f, 0f, 0f);
            cc.BackPlayer();
            Run(0.06f);
            // After 0.06 s the camera is within 2 units of x 5 (the second player) at level 10 but
            // of x -5 (the farmer) at level 11.
            Assert.True(Vector3.Distance(new Vector3(x, 8f, -6f), cc.transform.position) < 2f);
            Run(0.5f);
            Assert.True(cc.ativeLerpCalculate);
        }

        [Fact]
        public void WithTheDefaultEasingTheCameraStillHandsOverToTheFollow()
        {
            CameraController cc = Rig(true);
            // A slow easing value; even so, 100 seconds are enough for ativeLerpCalculate to turn
            // on.
            cc.smoft = 0.05f;
            playerTwo.transform.position = new Vector3(5f, 0f, 0f);
            cc.BackPlayer();
            Run(100f);
            Assert.True(cc.ativeLerpCalculate);
        }

        [Fact]
        public void TutorialMilkCameraReachesTheStoreThenGivesControlBack()
        {
            CameraController cc = Rig(true);
            PlayerPrefs.SetInt(Constants.serializedSaveTutorial, 1);
            cc.gameObject.AddComponent<FeedTheCow>();
            cc.AnimationCamTutotialMilk();
            Assert.False(inputs.activeSelf);
            // Steps at most 200 frames so the test ends even if the inputs never come back.
            for (int i = 0; i < 200 && !inputs.activeSelf; i++)
            {
                Engine.Step();
            }
            Assert.True(inputs.activeSelf);
            Assert.True(cc.startMerge);
            // The move ends near (45, 2.8, -5), within 0.11, with control given back.
            Assert.True(Vector3.Distance(new Vector3(45f, 2.8f, -5f), cc.transform.position) < 0.11f);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData("SkillStore", "BackPlayer", true, true)]
        [InlineData("PointCurral", "BackPlayer", true, true)]
        [InlineData("AnimSeed", "BackAnimSeed", true, true)]
        [InlineData("AnimMik", "BackPlayer", true, false)]
        [InlineData("AnimFeedCow", "BackFeedCow", true, false)]
        [InlineData("AnimSpwanCow", "AnimBackSpwanCow", false, false)]
        public void CameraMovesSwitchInputsAndUiUntilTheirBack(string move, string back, bool inputsOff, bool gameOff)
        {
            CameraController cc = Rig(true);
            // Returns the camera to the second player and steps once, so each move's change of
            // position is measured from there.
            cc.BackPlayer();
            Engine.Step();
            Vector3 before = cc.transform.position;
            Call(cc, move);
            Assert.NotEqual(before, cc.transform.position);
            // Each row says whether the move turns inputs (and startMerge) off and whether it
            // hides the game UI; AnimSpwanCow leaves both on.
            Assert.Equal(!inputsOff, cc.startMerge);
            Assert.Equal(!inputsOff, inputs.activeSelf);
            Assert.Equal(!gameOff, game.activeSelf);
            // Every back call, whatever the move, leaves startMerge and the inputs on.
            Call(cc, back);
            Assert.True(cc.startMerge);
            Assert.True(inputs.activeSelf);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void BarnCameraGivesControlBackAfterFourSeconds()
        {
            CameraController cc = Rig(true);
            cc.AnimCameraBarn();
            Assert.False(inputs.activeSelf);
            // Still locked at 3.9 s; by 4.1 s control is back, so the release falls between the
            // two.
            Run(3.9f);
            Assert.False(cc.startMerge);
            Assert.False(inputs.activeSelf);
            Run(0.2f);
            Assert.True(cc.startMerge);
            Assert.True(inputs.activeSelf);
        }
    }
}
