using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

namespace FarmMerge.Tests
{
    /// <summary>
    /// Restart stands for quitting and relaunching. PlayerPrefs then carry saved coins, unlocks and
    /// feed counts into the second start.
    /// </summary>
    public class FarmTests : HostTest
    {
        private GameObject farmer;

        /// <summary>
        /// xUnit creates a new instance for every test, so each test begins from a reset scene.
        /// </summary>
        public FarmTests()
        {
            Restart();
        }

        /// <summary>A new start of the game: the scene is gone, PlayerPrefs and statics stay.</summary>
        private void Restart()
        {
            Engine.Reset();
            // The farmer belongs to the scene, so he must be recreated after every reset.
            farmer = Obj("Farmer", "Player");
        }

        /// <summary>The farm's managers after the tutorial: GameManager, the camera, the delivery store.</summary>
        private GameManager Farm(int coins = -1)
        {
            PlayerPrefs.SetInt("Tutorial", 1);
            // The default -1 leaves Money as saved. That is how a restart keeps the coins paid
            // earlier.
            if (coins >= 0)
            {
                PlayerPrefs.SetInt("Money", coins);
            }
            GameObject go = Obj("GameManager");
            Add<DataManager>(go);
            GameManager gm = Add<GameManager>(go, ("player", farmer));
            Add<PlayerMoney>(go);
            GameObject skills = Obj("Skills");
            Add<SkillManager>(skills);
            GameObject cam = Obj("Camera");
            Add<CameraController>(cam);
            GameObject store = Obj("Store");
            Add<StoreDeliveryController>(store, ("gm", gm));
            GameObject arrow = Obj("Arrow");
            // ArrowManager is not in the Load list below, so its object is switched on here.
            Add<ArrowManager>(Obj("ArrowManager"), ("arrow", arrow)).gameObject.SetActive(true);
            Load(go, skills, cam, store, arrow, farmer);
            Run(0.02f);
            return gm;
        }

        private static List<GameObject> Objects(int count, bool active)
        {
            List<GameObject> list = new List<GameObject>();
            for (int i = 0; i < count; i++)
            {
                list.Add(Obj("Object" + i));
                list[i].SetActive(active);
            }
            return list;
        }

        private static ManagerUnlockArea UnlockArea(List<GameObject> locks)
        {
            ManagerUnlockArea area = Add<ManagerUnlockArea>(Obj("UnlockArea"), ("objectUnlock", locks));
            Load(area.gameObject);
            return area;
        }

        /// <summary>A plot inside the unlock object that it opens, as a scene holds it.</summary>
        private ManagerGrid Plot(int price, GameObject next, GameObject unlock)
        {
            // The plot lies under the unlock object, so switching that object off hides the plot
            // with it.
            GameObject go = Obj("Plot", null, unlock);
            // Child order matters: callers read child 0 as the price label and child 1 as the
            // visual.
            GameObject label = Obj("Price", null, go);
            Add<TextMeshPro>(label);
            Obj("Visual", null, go);
            // Each call adds a new DesativeLocked to the current farmer.
            DesativeLocked dl = Add<DesativeLocked>(farmer);
            ManagerGrid grid = Add<ManagerGrid>(go, ("valueBlock", price), ("valueBlockText", label.GetComponent<TextMeshPro>()),
                ("blockVisual", go.transform.GetChild(1).gameObject), ("blockCollider", Add<BoxCollider>(go)),
                ("objectsSpwan", new[] { next }), ("dl", dl));
            Load(go, label, go.transform.GetChild(1).gameObject);
            Run(0.02f);
            return grid;
        }

        [Fact]
        public void FarmerOnAPricedPlotPaysOnceAndOpensOneUnlockThatStaysOpenAfterARestart()
        {
            // The farmer starts with 100 coins, and the plot costs 30.
            GameManager gm = Farm(100);
            List<GameObject> locks = Objects(5, true);
            UnlockArea(locks);
            GameObject next = Obj("NextPlot");
            ManagerGrid grid = Plot(30, next, locks[0]);
            GameObject label = grid.transform.GetChild(0).gameObject;
            Assert.All(locks, l => Assert.True(l.activeSelf));
            Assert.False(next.activeSelf);
            Trigger(grid.gameObject, "OnTriggerEnter", farmer);
            // The collision in the same frame as the trigger must not charge again: 100 - 30 = 70,
            // not 40.
            grid.SendMessage("OnCollisionStay", new Collision(farmer.GetComponent<Collider>()));
            Assert.Equal(70, gm.numbCoins);
            Assert.Equal(70, PlayerPrefs.GetInt("Money"));
            Assert.False(grid.transform.GetChild(1).gameObject.activeSelf);
            Assert.False(grid.GetComponent<BoxCollider>().enabled);
            Assert.Equal(1, farmer.GetComponent<DesativeLocked>().saveTutorial);
            Run(0.02f);
            // Unity's == reports destroyed objects as null. The plot and its label are gone one
            // frame after the purchase.
            Assert.True(grid == null && label == null);
            Assert.True(next.activeSelf);
            // countableUnlock 1 switches off only locks[0]. Because it is saved, the next start
            // repeats this.
            Assert.Equal(1, PlayerPrefs.GetInt("countableUnlock"));
            Assert.Equal(new[] { false, true, true, true, true }, locks.Select(l => l.activeSelf));

            Restart();
            // No coins argument is given, so the 70 saved before the restart is read back.
            gm = Farm();
            locks = Objects(5, true);
            UnlockArea(locks);
            grid = Plot(30, Obj("NextPlot"), locks[0]);
            Assert.Equal(70, gm.numbCoins);
            Assert.Equal(new[] { false, true, true, true, true }, locks.Select(l => l.activeSelf));
            // The new plot sits under locks[0], which the saved count switched off again.
            Assert.False(grid.gameObject.activeInHierarchy);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(30, 0)]
        [InlineData(29, 29)]
        public void APlotIsBoughtOnlyWithAtLeastItsPriceInCoins(int coins, int after)
        {
            GameManager gm = Farm(coins);
            List<GameObject> locks = Objects(5, true);
            UnlockArea(locks);
            ManagerGrid grid = Plot(30, Obj("NextPlot"), locks[0]);
            Trigger(grid.gameObject, "OnTriggerEnter", farmer);
            Run(0.02f);
            // 30 coins buy the plot priced 30 and leave 0. With 29 coins the money and the plot
            // stay untouched.
            Assert.Equal(after, gm.numbCoins);
            // A bought plot is destroyed or has its collider off. An unbought one keeps the
            // collider enabled.
            Assert.Equal(coins == after, grid != null && grid.GetComponent<BoxCollider>().enabled);
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(2, 2)]
        [InlineData(4, 3)]
        public void UnlockBlockShowsOnePropertyPerItemTheFarmerCarries(int carried, int shown)
        {
            // The items carried are the children of this stack under the farmer.
            GameObject stack = Obj("Stack", null, farmer);
            for (int i = 0; i < carried; i++)
            {
                Obj("Item", null, stack);
            }
            List<GameObject> properties = Objects(3, false);
            GameObject block = Obj("Block");
            Add<ItensAtiveBlock>(block, ("property", properties.ToArray()));
            Add<UnlockBlock>(block);
            Load(block, farmer, stack);
            // The farmer gets its collider here so the Collision has one to carry.
            block.SendMessage("OnCollisionStay", new Collision(Add<BoxCollider>(farmer)));
            // One property is shown per item, capped at the three available, so 4 items show 3.
            Assert.Equal(shown, properties.FindAll(p => p.activeSelf).Count);
        }

        private static (GameObject door, AudioClip open, AudioClip close) Door()
        {
            GameObject door = Obj("Door");
            Add<Animator>(door);
            Add<AudioSource>(door);
            AudioClip open = new AudioClip("open", 1f);
            AudioClip close = new AudioClip("close", 1f);
            Add<OpenDoor>(door, ("openDoor", open), ("closeDoor", close));
            Load(door);
            Run(0.02f);
            return (door, open, close);
        }

        [Fact]
        public void OpeningTheDoorSetsTheAnimatorAndPlaysTheSoundAndSwitchesTheDoorOffAfter1Point3Seconds()
        {
            Farm();
            (GameObject door, AudioClip open, _) = Door();
            // OnOpenDoor is a static event.
            OpenDoor.OnOpenDoor();
            Assert.True(door.GetComponent<Animator>().GetBool(Constants.animatorOpenDoor));
            Assert.Same(open, door.GetComponent<AudioSource>().clip);
            Assert.True(door.GetComponent<AudioSource>().isPlaying);
            // The door is still active at 1.2 s and off by 1.4 s.
            Run(1.2f);
            Assert.True(door.activeSelf);
            Run(0.2f);
            Assert.False(door.activeSelf);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClosingTheDoorChangesTheSoundOnlyWhenNoneIsPlaying(bool playing)
        {
            Farm();
            (GameObject door, _, AudioClip close) = Door();
            AudioSource audio = door.GetComponent<AudioSource>();
            AudioClip music = new AudioClip("music", 5f);
            audio.clip = music;
            // A clip that is already playing is kept. The close clip replaces the assigned one
            // only when nothing plays.
            if (playing)
            {
                audio.Play();
            }
            OpenDoor.OnCloseDoor();
            Assert.True(door.GetComponent<Animator>().GetBool(Constants.animatorCloseDoor));
            Assert.Same(playing ? music : close, audio.clip);
            Assert.True(audio.isPlaying);
            Run(1.4f);
            Assert.False(door.activeSelf);
        }

        private static GameObject FeedSpot<T>() where T : Component
        {
            GameObject spot = Obj("FeedSpot");
            GameObject food = Obj("Food", null, spot);
            // The food's renderer starts disabled.
            Add<MeshRenderer>(food).enabled = false;
            GameObject milk = Obj("Milk", null, spot);
            GameObject arrow = Obj("FeedArrow");
            AudioSource audio = Add<AudioSource>(spot, ("sourceClip", new AudioClip("moo", 2f)));
            List<(string, object)> fields = new List<(string, object)> { ("visualObject", food), ("audioSource", audio) };
            // Only FeedTheCow gets the arrow field, and only FeedThePig gets visualMilk.
            fields.Add(typeof(T) == typeof(FeedTheCow) ? ("arrow", arrow) : ("visualMilk", milk));
            Add<T>(spot, fields.ToArray());
            Load(spot, food);
            Run(0.02f);
            return spot;
        }

        [Fact]
        public void FeedingTheCowCountsEachEntryAcrossARestartAndTheThirdPlaysTheSoundAndRaisesTheTutorialSave()
        {
            Farm();
            GameObject spot = FeedSpot<FeedTheCow>();
            GameObject arrow = Get<GameObject>(spot.GetComponent<FeedTheCow>(), "arrow");
            Assert.True(arrow.activeSelf);
            int raised = 0;
            // OnSaveTutorial is static, so this handler stays subscribed after the test.
            FeedTheCow.OnSaveTutorial += () => raised++;
            Trigger(spot, "OnTriggerEnter", farmer);
            Assert.False(arrow.activeSelf);
            Assert.True(FeedTheCow.notFood);
            Trigger(spot, "OnTriggerEnter", farmer);
            // Two entries before the restart and one after. The count is kept in PlayerPrefs under
            // serializedFeedCow, so the third entry reaches 3, raises the event and plays the
            // sound.
            Restart();
            Farm();
            spot = FeedSpot<FeedTheCow>();
            // Neither of the first two entries raised it.
            Assert.Equal(0, raised);
            Trigger(spot, "OnTriggerEnter", farmer);
            Assert.Equal(1, raised);
            Assert.Equal(3, PlayerPrefs.GetInt(Constants.serializedFeedCow));
            Assert.True(spot.GetComponent<AudioSource>().isPlaying);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void LeavingTheCowHidesTheFoodAndClearsNotFoodAfterThreeSeconds()
        {
            Farm();
            GameObject spot = FeedSpot<FeedTheCow>();
            GameObject food = spot.transform.GetChild(0).gameObject;
            Trigger(spot, "OnTriggerEnter", farmer);
            // Entering sets CameraController.Instance.stopTarget. Leaving clears it and hides the
            // food.
            Assert.True(CameraController.Instance.stopTarget);
            Trigger(spot, "OnTriggerExit", farmer);
            Assert.False(food.activeSelf);
            Assert.False(CameraController.Instance.stopTarget);
            // notFood turns false between 2.9 and 3.1 s after leaving.
            Run(2.9f);
            Assert.True(FeedTheCow.notFood);
            Run(0.2f);
            Assert.False(FeedTheCow.notFood);
        }

        [Fact]
        public void ThePigsThirdFeedingPlaysTheSoundHidesTheFoodThenShowsTheMilk()
        {
            Farm();
            GameObject spot = FeedSpot<FeedThePig>();
            GameObject food = spot.transform.GetChild(0).gameObject;
            GameObject milk = spot.transform.GetChild(1).gameObject;
            // Three entry and exit cycles. Each entry sets
            // StoreDeliveryController.Instance.stopTarget and each exit clears it.
            for (int i = 0; i < 3; i++)
            {
                Trigger(spot, "OnTriggerEnter", farmer);
                Assert.True(StoreDeliveryController.Instance.stopTarget);
                Trigger(spot, "OnTriggerExit", farmer);
                Assert.False(StoreDeliveryController.Instance.stopTarget);
            }
            Assert.Equal(3, PlayerPrefs.GetInt(Constants.serializedFeedPig));
            Assert.True(FeedThePig.notFood);
            Assert.True(spot.GetComponent<AudioSource>().isPlaying);
            // The food is off by 2.46 s, and the milk appears between 2.46 and 2.56 s.
            Run(2.46f);
            Assert.False(food.activeSelf);
            Assert.False(milk.activeSelf);
            Run(0.1f);
            Assert.True(milk.activeSelf);
            Assert.False(food.activeSelf);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AnotherColliderAtAFeedingSpotHidesTheFoodAndIsNotCounted(bool pig)
        {
            Farm();
            GameObject spot = pig ? FeedSpot<FeedThePig>() : FeedSpot<FeedTheCow>();
            // A tag other than Player, here Pig, hides the food without adding to the feed count.
            Trigger(spot, "OnTriggerEnter", Obj("Cow", "Pig"));
            Assert.False(spot.transform.GetChild(0).gameObject.activeSelf);
            Assert.Equal(0, PlayerPrefs.GetInt(pig ? Constants.serializedFeedPig : Constants.serializedFeedCow));
        }

        /// <summary>
        /// Builds the collecting area, with its item list starting from the given objects.
        /// </summary>
        private static Component Collector(GameManager gm, bool bacon, params GameObject[] items)
        {
            GameObject go = Obj("Area");
            if (bacon)
            {
                CollectBacon collect = Add<CollectBacon>(go, ("gm", gm), ("arrowMilk", Obj("Arrow")));
                collect.baconObject.AddRange(items);
                return collect;
            }
            CollectMilk milk = Add<CollectMilk>(go, ("gm", gm), ("arrowMilk", Obj("Arrow")));
            milk.milkObject.AddRange(items);
            return milk;
        }

        /// <summary>A milk item as it lies on the ground; its drag component is switched off.</summary>
        private static GameObject Milk(Vector3 position, bool bacon = false)
        {
            GameObject item = Obj("Item", "Milk");
            item.transform.position = position;
            item.layer = LayerMask.NameToLayer("Grab");
            // The item carries the same collector type as the area. The grab test reads that
            // component's enabled state.
            Add<TapToMerge>(item).enabled = false;
            if (bacon)
            {
                Add<CollectBacon>(item);
            }
            else
            {
                Add<CollectMilk>(item);
            }
            return item;
        }

        [Fact]
        public void DestroyedMilkLeavesTheListAndTheArrowPointsAtTheNearestFreeMilk()
        {
            GameManager gm = Farm();
            GameObject taken = Obj("Taken");
            // taken carries LerpMilk and sits at distance 1, nearer than free at 4. The arrow must
            // still point at free.
            Add<LerpMilk>(taken).transform.position = new Vector3(1, 0, 0);
            GameObject gone = Obj("Gone");
            gone.transform.position = new Vector3(2, 0, 0);
            GameObject free = Milk(new Vector3(0, 0, 4));
            CollectMilk collect = (CollectMilk)Collector(gm, false, taken, gone, free);
            Load(collect.gameObject, taken, gone, free);
            // Destroy takes effect at the end of the frame, so the list is pruned only after Run.
            Object.Destroy(gone);
            Run(0.04f);
            // Pruning drops only the destroyed entry; taken stays listed.
            Assert.Equal(new[] { taken, free }, collect.milkObject);
            Assert.Equal(free.transform.position, ArrowManager.Instance.destinyPosition);
            Assert.True(CollectMilk.ativeCollect);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheGrabZoneSwitchesTheItemsOnWhenItEntersAndOffWhenItLeaves(bool bacon)
        {
            GameManager gm = Farm();
            GameObject item = Milk(Vector3.zero, bacon);
            GameObject far = Milk(new Vector3(0, 0, 4), bacon);
            Component collect = Collector(gm, bacon, item, far);
            Load(collect.gameObject, item, far);
            // This is the item's own component of the area's type, which the grab zone switches on
            // and off.
            Behaviour collects = (Behaviour)item.GetComponent(collect.GetType());
            GameObject grab = Obj("GrabZone", "Grab");
            Trigger(collect.gameObject, "OnTriggerEnter", grab);
            Assert.True(item.GetComponent<TapToMerge>().fall && collects.enabled);
            Assert.False(ArrowManager.Instance.offArrow);
            Trigger(collect.gameObject, "OnTriggerExit", grab);
            Assert.False(item.GetComponent<TapToMerge>().fall || collects.enabled);
            Assert.True(ArrowManager.Instance.offArrow);
            Run(0.04f);
            // After the zone has left, later frames must not set fall on the far item at distance
            // 4.
            Assert.False(far.GetComponent<TapToMerge>().fall);
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void AtTheFirstStartTheFarmerTouchingAnItemUntagsItAndTakesItOffTheListUnlessHeld(bool bacon, bool held)
        {
            GameManager gm = Farm();
            GameObject item = Milk(Vector3.zero, bacon);
            GameObject other = Milk(new Vector3(2, 0, 0), bacon);
            if (bacon)
            {
                Add<LerpBacon>(item);
            }
            else
            {
                Add<LerpMilk>(item);
            }
            Component area = Collector(gm, bacon, item, other);
            Load(area.gameObject, item, other);
            Run(0.02f);
            Assert.True(item != null && other != null);
            // An item whose TapToMerge is active counts as held and must stay listed after the
            // touch.
            item.GetComponent<TapToMerge>().active = held;
            Trigger(item, "OnTriggerEnter", farmer);
            List<GameObject> list = bacon ? CollectBacon.Instance.baconObject : CollectMilk.Instance.milkObject;
            // Instance must be the area's component, not one of the collector components on the
            // items.
            Assert.Same(area, bacon ? CollectBacon.Instance : CollectMilk.Instance);
            Assert.Equal(held, list.Contains(item));
            Assert.Contains(other, list);
            // Tag and layer are cleared whether the item is held or not.
            Assert.Equal("Untagged", item.tag);
            Assert.Equal(0, item.layer);
            Assert.Empty(Engine.Exceptions);
        }
    }
}
