using System;
using Cinemachine;
using Lofelt.NiceVibrations;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace FarmMerge.Tests
{
    /// <summary>
    /// Joystick x drives world x and joystick y drives world z. The farmer walks at speed 5.
    /// </summary>
    public class PlayerTests : HostTest
    {
        private readonly AudioClip step = new AudioClip("step", 0.2f);
        private readonly GameObject[] tools;
        private readonly GameObject sword;
        private FloatingJoystick stick;
        private GameObject player;
        private AudioSource audio;
        private Animator anim;
        private Rigidbody rb;

        public PlayerTests()
        {
            // Order matters: tools[0] is cut, tools[1] water and tools[2] seed.
            tools = new[] { Obj("Cut"), Obj("Water"), Obj("Seed") };
            sword = Obj("Sword");
        }

        /// <summary>The farmer with his joystick, as the farm scene holds him (not yet loaded).</summary>
        private GameObject Farmer(bool tutorial = true, bool animations = true)
        {
            stick = Add<FloatingJoystick>(Obj("Joystick"));
            player = Obj("Player", "Player");
            rb = Add<Rigidbody>(player);
            audio = Add<AudioSource>(player, ("sourceClip", new AudioClip("attack", 1f)));
            anim = Add<Animator>(player);
            Add<PlayerController>(player, ("joystick", stick), ("speed", 5f), ("walkSound", step), ("playerAudio", audio), ("tutorial", tutorial));
            if (animations)
            {
                Add<PlayerAnimations>(player, ("anim", anim), ("ObjectPlantation", tools));
            }
            return player;
        }

        private void Push(float x, float y)
        {
            // Presses the stick at (x, y); the tests never drag.
            stick.OnPointerDown(new PointerEventData(null) { position = new Vector2(x, y) });
        }

        // ---------------------------------------------------------------- walking

        [Fact]
        public void JoystickWalksTheFarmerAndReleaseStopsHim()
        {
            Load(Farmer(), stick.gameObject);
            Engine.Step();
            Push(100f, 0f);
            Engine.Step();
            // A push of 100 along x gives a velocity of 5 along x, which is the speed rather than
            // the push length, and the farmer faces +x.
            Near(new Vector3(5f, 0f, 0f), rb.velocity);
            Near(Vector3.right, player.transform.forward);
            Assert.Contains(step, audio.oneShots);
            Assert.True(anim.GetBool("run"));
            stick.OnPointerUp(new PointerEventData(null));
            Engine.Step();
            // Releasing stops him and switches run off and idle on.
            Near(Vector3.zero, rb.velocity);
            Assert.False(anim.GetBool("run"));
            Assert.True(anim.GetBool("idle"));
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(5f, false)]
        [InlineData(20f, true)]
        public void DriftUnderTheDeadZoneIsNoWalking(float offset, bool walking)
        {
            Load(Farmer(), stick.gameObject);
            Engine.Step();
            // An offset of 5 stays inside the dead zone and 20 leaves it. Inside it there is no
            // movement, no run flag and no step sound.
            Push(offset, 0f);
            Engine.Step();
            Assert.Equal(walking, PlayerController.Instance.moving);
            Assert.Equal(walking, anim.GetBool("run"));
            Assert.Equal(walking, audio.oneShots.Count > 0);
        }

        [Fact]
        public void StepSoundPlaysAtMostEveryStepTime()
        {
            Load(Farmer(), stick.gameObject);
            Engine.Step();
            Push(0f, 100f);
            // 0.9 s of walking plays three step sounds.
            Run(0.9f);
            Assert.Equal(3, audio.oneShots.Count);
        }

        [Theory]
        [InlineData(nameof(PlayerController.OnStopPlayer))]
        [InlineData(nameof(PlayerController.OnStopInMerge))]
        public void StopEventsHaltTheFarmerUntilPlayMove(string stopEvent)
        {
            Load(Farmer(), stick.gameObject);
            Engine.Step();
            // The stick stays pushed, and the stop event still wins until OnPlayMove. Both stop
            // events are public static Action fields, read by name.
            Push(100f, 0f);
            ((Action)typeof(PlayerController).GetField(stopEvent).GetValue(null)).Invoke();
            Engine.Step();
            Near(Vector3.zero, rb.velocity);
            PlayerController.OnPlayMove();
            Engine.Step();
            Near(new Vector3(5f, 0f, 0f), rb.velocity);
        }

        [Fact]
        public void VariableJoystickPushesItsRigidbody()
        {
            VariableJoystick variable = Add<VariableJoystick>(Obj("Variable"));
            GameObject body = Obj("Body");
            Rigidbody bodyRb = Add<Rigidbody>(body);
            Add<JoystickPlayerExample>(body, ("speed", 50f), ("variableJoystick", variable), ("rb", bodyRb));
            Load(variable.gameObject, body);
            Engine.Step();
            variable.OnPointerDown(new PointerEventData(null) { position = new Vector2(0f, 100f) });
            Run(0.1f);
            // Joystick y drives world z: speed 50 gives a velocity of 5 along z here.
            Near(new Vector3(0f, 0f, 5f), bodyRb.velocity);
            Assert.True(body.transform.position.z > 0f);
        }

        // ---------------------------------------------------------------- animations

        private Transform Point(string name, float x)
        {
            GameObject go = Obj(name);
            go.transform.position = new Vector3(x, 0f, 0f);
            return go.transform;
        }

        /// <summary>Farmer, GameManager with its loading step, GameController and the enemies' parent.</summary>
        private GameObject Plantation(bool tutorial)
        {
            Farmer(tutorial);
            PlayerController pc = player.GetComponent<PlayerController>();
            // The merge points lie on x at 10, 20 and 30. Each tool call loads the farmer to the
            // next one in that order.
            pc.positionMergeCut = Point("Cut", 10f);
            pc.positionMergeSeed = Point("Seed", 20f);
            pc.positionMergeWater = Point("Water", 30f);
            Add<PlayerAttack>(player);
            GameObject loading = Obj("Loading");
            GameObject gm = Obj("GameManager");
            Add<DataManager>(gm);
            NewLoading newLoading = Add<NewLoading>(gm, ("loading", loading));
            Add<GameManager>(gm, ("timeMenssager", 100f), ("newLoading", newLoading));
            Add<GameController>(gm);
            Add<EnemyManager>(gm);
            Load(player, stick.gameObject, gm);
            Engine.Step();
            return loading;
        }

        [Fact]
        public void CutWaterSeedShowEachToolAndLoadToTheNextSpawnPoint()
        {
            GameObject loading = Plantation(false);
            int haptics = HapticPatterns.Played.Count;
            PlayerAnimations.OnCutPlants();
            Assert.True(tools[0].activeSelf);
            Assert.True(PlayerAttack.Instance.checkSpwanEnemys);
            Assert.True(loading.activeSelf);
            // OnCutPlants sets statusLevel to 3 and OnSeedPlant sets it to 1.
            Assert.Equal(3, GameController.Instance.statusLevel);
            // Loading shows at once and is hidden by 1.05 s, by which time the farmer has moved.
            Run(1.05f);
            Assert.False(loading.activeSelf);
            Near(new Vector3(10f, 0f, 0f), player.transform.position);
            PlayerAnimations.OnWaterPlants();
            Assert.False(tools[0].activeSelf);
            Assert.True(tools[1].activeSelf);
            Run(1.05f);
            Near(new Vector3(20f, 0f, 0f), player.transform.position);
            PlayerAnimations.OnSeedPlant();
            Assert.False(tools[1].activeSelf);
            Assert.True(tools[2].activeSelf);
            Assert.Equal(1, GameController.Instance.statusLevel);
            Run(1.05f);
            Near(new Vector3(30f, 0f, 0f), player.transform.position);
            PlayerAnimations.OnDesativeObject();
            Assert.False(tools[2].activeSelf);
            Assert.False(PlayerAttack.Instance.checkSpwanEnemys);
            // HapticPatterns.Played is static, so count from the value before the calls: three
            // tool calls give three patterns.
            Assert.Equal(haptics + 3, HapticPatterns.Played.Count);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void InTheTutorialToolsShowWithoutLoading()
        {
            // In the tutorial the water tool replaces the cut tool, but there is no loading and no
            // move.
            GameObject loading = Plantation(true);
            PlayerAnimations.OnCutPlants();
            PlayerAnimations.OnWaterPlants();
            Assert.True(tools[1].activeSelf);
            Assert.False(loading.activeSelf);
            Run(1.05f);
            Near(Vector3.zero, player.transform.position);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void AttackEndsPlantingAndLoadsWhileDeadSetsItsTrigger()
        {
            GameObject loading = Plantation(false);
            // isPlanting is static, so set it here rather than rely on what an earlier test left.
            PlayerController.isPlanting = true;
            PlayerAnimations.OnAttackPlayer();
            Assert.True(anim.GetTrigger("attack"));
            Assert.False(PlayerController.isPlanting);
            Assert.Equal(1, GameController.Instance.statusLevel);
            Assert.True(loading.activeSelf);
            // Only OnDeadPlayer sets the dead trigger.
            Assert.False(anim.GetTrigger("dead"));
            PlayerAnimations.OnDeadPlayer();
            Assert.True(anim.GetTrigger("dead"));
        }

        // ---------------------------------------------------------------- auto attack

        /// <summary>The farmer with PlayerAttack at the origin and enemies under EnemyManager.</summary>
        private PlayerAttack Arena(bool animations, params Vector3[] enemies)
        {
            Farmer(animations: animations);
            // A timeSword of 0.8 is the sword cooldown the tests below measure.
            PlayerAttack attack = Add<PlayerAttack>(player, ("objectSword", sword), ("timeSword", 0.8f));
            GameObject manager = Obj("EnemyManager");
            Add<EnemyManager>(manager);
            foreach (Vector3 position in enemies)
            {
                GameObject enemy = Obj("Enemy", "enemy", manager);
                enemy.transform.position = position;
                Add<EnemyController>(enemy);
                enemy.SetActive(true);
            }
            Load(manager, player, stick.gameObject);
            Engine.Step();
            return attack;
        }

        [Fact]
        public void AutoAttackAimsAtTheNearestLurkingEnemyAndSwings()
        {
            // Enemies stand at distances 3 and 0.3. The farmer turns to the nearer one, along +x.
            PlayerAttack attack = Arena(true, new Vector3(0f, 0f, 3f), new Vector3(0.3f, 0f, 0f));
            attack.AddList();
            Assert.Equal(2, attack.enemys.Count);
            Assert.False(sword.activeSelf);
            Engine.Step();
            // One step after AddList the sword is out and the attack clip plays.
            Assert.True(sword.activeSelf);
            Assert.True(audio.isPlaying);
            attack.StartRotating();
            Run(0.1f);
            Near(Vector3.right, player.transform.forward);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void AddListDoesNotListAnEnemyTwice()
        {
            PlayerAttack attack = Arena(true, new Vector3(0f, 0f, 3f));
            attack.AddList();
            GameObject late = Obj("Late", "enemy", EnemyManager.Instance.gameObject);
            Add<EnemyController>(late);
            Load(late);
            // The second AddList adds only the late enemy, so the count is 2, not 3.
            attack.AddList();
            Assert.Equal(2, attack.enemys.Count);
        }

        [Fact]
        public void SwordWaitsForItsCooldown()
        {
            PlayerAttack attack = Arena(true, new Vector3(0.3f, 0f, 0f));
            attack.AddList();
            Engine.Step();
            Assert.True(sword.activeSelf);
            sword.SetActive(false);
            // With a 0.8 s cooldown the sword is still off at 0.7 s and back by 0.9 s.
            Run(0.7f);
            Assert.False(sword.activeSelf);
            Run(0.2f);
            Assert.True(sword.activeSelf);
        }

        /// <summary>
        /// Reach lies between 0.3 and 0.6. While planting the sword never swings, even within
        /// reach.
        /// </summary>
        [Theory]
        [InlineData(0.3f, false, true)]
        [InlineData(0.6f, false, false)]
        [InlineData(0.3f, true, false)]
        public void SwordSwingsOnlyWithinReachAndNotWhilePlanting(float distance, bool planting, bool swings)
        {
            PlayerAttack attack = Arena(!planting, new Vector3(distance, 0f, 0f));
            attack.AddList();
            PlayerController.isPlanting = planting;
            Run(0.1f);
            Assert.Equal(swings, sword.activeSelf);
        }

        [Theory]
        [InlineData("enemy", false)]
        [InlineData("Cow", true)]
        public void OnlyAnEnemyLeavingTheTriggerIsSwitchedOff(string tag, bool stays)
        {
            Arena(true);
            GameObject other = Obj("Other", tag);
            Load(other);
            // Leaving the farmer's trigger switches an enemy off; other tags stay on.
            Trigger(player, "OnTriggerExit", other);
            Assert.Equal(stays, other.activeSelf);
        }

        [Fact]
        public void ASwitchedOffEnemyIsNoLongerAimedAt()
        {
            PlayerAttack attack = Arena(true, new Vector3(0.3f, 0f, 0f), new Vector3(0f, 0f, 3f));
            attack.AddList();
            // The near enemy leaves. Only the one at distance 3 stays listed, out of reach, so
            // there is no swing.
            Trigger(player, "OnTriggerExit", attack.enemys[0].gameObject);
            Run(0.1f);
            Assert.False(sword.activeSelf);
            Assert.Single(attack.enemys);
            Assert.Empty(Engine.Exceptions);
        }

        // ---------------------------------------------------------------- life

        /// <summary>The farmer with LifePlayer (life 1, 0.01 a frame), the game controller and the hit camera.</summary>
        private LifePlayer Life(bool tutorial, bool tutorialLife, out GameObject cam, out CinemachineVirtualCamera vcam)
        {
            Farmer();
            ParticleSystem hit = Add<ParticleSystem>(player);
            LifePlayer life = Add<LifePlayer>(player, ("valueLife", 1f), ("valueDemage", 0.01f), ("particleHit", hit));
            GameObject gm = Obj("GameManager");
            Add<DataManager>(gm);
            Add<GameManager>(gm, ("timeMenssager", 100f));
            Add<GameController>(gm, ("tutorial", tutorial), ("tutorialLife", tutorialLife));
            GameObject skills = Obj("Skills");
            Add<SkillManager>(skills);
            PlayerPrefs.SetInt("Tutorial", 1);
            GameObject camera = Obj("Camera");
            cam = Obj("HitCam");
            vcam = Add<CinemachineVirtualCamera>(cam);
            Add<CameraController>(camera, ("cam", cam), ("cinemachine", vcam));
            Load(player, stick.gameObject, gm, skills, camera);
            Engine.Step();
            return life;
        }

        [Fact]
        public void EnemyTouchStartsDamageUntilGameOver()
        {
            LifePlayer life = Life(false, false, out GameObject cam, out CinemachineVirtualCamera vcam);
            GameObject enemy = Obj("Enemy", "enemy");
            Load(enemy);
            // Contact switches the enemy off, plays the hit particles and sets the attack trigger.
            // Damage then runs every frame.
            Trigger(player, "OnTriggerStay", enemy);
            Assert.False(enemy.activeSelf);
            Assert.True(player.GetComponent<ParticleSystem>().isPlaying);
            Assert.True(anim.GetTrigger("attack"));
            Engine.Step();
            // After one frame the life is 1 - 0.01 = 0.99.
            Assert.Equal(0.99f, life.life, 3);
            Run(0.2f);
            // The hit camera is off at 0.2 s and on again by 0.3 s, with priority 315.
            Assert.False(cam.activeSelf);
            Run(0.1f);
            Assert.True(cam.activeSelf);
            Assert.Equal(315, vcam.Priority);
            Assert.False(life.gameOver);
            Run(2f);
            // A life of 1 at 0.01 a frame lasts 100 frames. The lower bound allows one step past
            // zero, 0.01 plus float error.
            Assert.True(life.gameOver);
            Assert.InRange(life.life, -0.011f, 0f);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(true, true, false)]
        [InlineData(true, false, true)]
        [InlineData(false, true, true)]
        public void TutorialLifeSparesTheFarmerOnlyInTheTutorial(bool tutorial, bool tutorialLife, bool damaged)
        {
            LifePlayer life = Life(tutorial, tutorialLife, out _, out _);
            GameObject enemy = Obj("Enemy", "enemy");
            Trigger(player, "OnTriggerStay", enemy);
            Run(0.1f);
            // Damage is skipped only when both tutorial and tutorialLife are true.
            Assert.Equal(damaged, life.life < 1f);
        }

        [Theory]
        [InlineData(typeof(LifeBarPlayer))]
        [InlineData(typeof(LifeBarEnemy))]
        public void LifeBarsEaseTowardTheirFill(Type barType)
        {
            GameObject go = Obj("Bar");
            Image image = Add<Image>(go);
            Component bar = go.AddComponent(barType);
            Set(bar, "bar", image);
            Set(bar, "lifeFill", 0.5f);
            Load(go);
            Engine.Step();
            // From the Image's default fill of 1, one frame moves it 0.04 to 0.96. After 3 s it
            // rests at 0.5.
            Assert.Equal(0.96f, image.fillAmount, 3);
            Run(3f);
            Assert.Equal(0.5f, image.fillAmount, 2);
        }
    }
}
