/*
 * Tests crop growth and the planting-area logic through trigger calls and timed runs. The growth
 * test times Food and SpwanFood; Planting builds the shared rig of camera, pig, arrow, GameManager
 * and a farmer with PlayerFoodPlanting, on which the button-choice, pig-area and work-area tests
 * act by setting GameManager flags or sending OnTriggerEnter and OnTriggerExit with tagged
 * objects. The remaining tests check small components that show a panel, plate or ceiling while an
 * object with the right tag is inside, or move an icon on static UI events.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

namespace FarmMerge.Tests
{
    public class CropTests : HostTest
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CropGrowsOnceToGrabbableFoodAndSpawnsOneMovedCopy(bool isPlayer)
        {
            // The crop is the field's only child, so a spawned copy appears as child 1.
            GameObject field = Obj("Field");
            GameObject crop = Obj("Crop", null, field);
            GameObject spot = Obj("Spot");
            spot.transform.position = new Vector3(1f, 0f, 2f);
            Animator anim = Add<Animator>(crop);
            Food food = Add<Food>(crop, ("objectVisual", new[] { anim }));
            // The Corn template carries the Food tag; the copy checked below does not.
            SpwanFood spawn = Add<SpwanFood>(crop, ("anim", anim), ("objectSpwan", Obj("Corn", "Food")), ("positionSpwan", spot.transform), ("isPlayer", isPlayer));
            Load(field, crop, spot);
            food.Growth();
            spawn.StartGrowth();
            Run(2f);
            // A second Growth call while the crop is growing; the checks below show the crop still
            // matures on the first call's timing.
            food.Growth();
            Run(1.8f);
            // 3.8 s after the first call: growing, not yet mature, still Untagged.
            Assert.True(anim.GetBool("Grow"));
            Assert.False(anim.GetBool("Mature"));
            Assert.Equal("Untagged", crop.tag);
            // Maturity lands between 3.8 s and 4.0 s after the first call.
            Run(0.2f);
            Assert.True(anim.GetBool("Mature"));
            Assert.True(food.finsihObject);
            Assert.Equal("Food", crop.tag);
            Assert.Equal(LayerMask.NameToLayer("Grab"), crop.layer);
            // A second timer from the call at 2 s would end this new growth at 5.9 s.
            food.Growth();
            Run(2f);
            Assert.False(food.finsihObject);

            // Two spawn calls with the spot moved between them leave one copy, at the spot's
            // latest position (4, 0, 0).
            spawn.SpwanObject();
            spot.transform.position = new Vector3(4f, 0f, 0f);
            spawn.SpwanObject();
            Assert.Equal(2, field.transform.childCount);
            Transform copy = field.transform.GetChild(1);
            Assert.Equal("Untagged", copy.tag);
            Assert.Equal(spot.transform.position, copy.position);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(true, true, true, true, 0)]
        [InlineData(true, false, true, true, 1)]
        [InlineData(true, false, false, true, 2)]
        [InlineData(false, true, true, true, -1)]
        public void PlantingAreaShowsOneButtonAtATime(bool seeds, bool food, bool fisher, bool cutter, int shown)
        {
            (GameManager gm, PlayerFoodPlanting _) = Planting();
            // With no seed models, no button is shown and all three collision flags end up false.
            if (!seeds)
            {
                gm.model = new GameObject[0];
            }
            gm.isCollisionFood = food;
            gm.isCollisionFisherman = fisher;
            gm.isColisionCuter = cutter;
            Run(0.04f);
            // The flags are taken in the order plantation, fisherman, cutter, and the first true
            // one picks the only button shown: food false and fisher true shows the fisherman
            // button.
            GameObject[] buttons = { gm.goPlantation, gm.goFisherman, gm.goCuter };
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == shown), buttons.Select(b => b.activeSelf));
            Assert.Equal(seeds, gm.isCollisionFood || gm.isCollisionFisherman || gm.isColisionCuter);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PigAreaSlowsPlantingAndPlaysThePetSoundUntilLeft(bool seeds)
        {
            (GameManager gm, PlayerFoodPlanting planting) = Planting();
            if (!seeds)
            {
                gm.model = new GameObject[0];
            }
            int pet = -1;
            // Records which pet index the static OnPetEat event reports; -1 means it never fired.
            SpawnnerPet.OnPetEat = i => pet = i;
            GameObject area = Obj("AreaPig", "Area_pig");
            // An untagged object leaves the speed at 0.5 and fires no pet event.
            Trigger(planting.gameObject, "OnTriggerEnter", Obj("Fence"));
            Assert.Equal(0.5f, Get<float>(planting, "speedPlantation"));
            Assert.Equal(-1, pet);

            // Entering Area_pig drops the speed to 0.07, sets run2 on the GameManager's Animator
            // and stopTutorial to 1; with seeds it also plays the second clip on the main camera
            // and reports pet 0.
            Trigger(planting.gameObject, "OnTriggerEnter", area);
            Assert.Equal(0.07f, Get<float>(planting, "speedPlantation"));
            Assert.Equal(seeds ? new[] { gm.addFoodModel[1] } : new AudioClip[0], Camera.main.GetComponent<AudioSource>().oneShots);
            Assert.Equal(seeds ? 0 : -1, pet);
            Assert.True(gm.GetComponent<Animator>().GetBool("run2"));
            Assert.Equal(1, Get<int>(planting, "stopTutorial"));

            // Leaving restores 0.5 and clears isPlantationAreaPig.
            Trigger(planting.gameObject, "OnTriggerExit", area);
            Assert.Equal(0.5f, Get<float>(planting, "speedPlantation"));
            Assert.False(planting.isPlantationAreaPig);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void LeavingAWorkAreaClearsItsFlag()
        {
            (GameManager _, PlayerFoodPlanting planting) = Planting();
            planting.saveSeeds = 1;
            GameObject water = Obj("Water", "AreaWater");
            Trigger(planting.gameObject, "OnTriggerEnter", water);
            Assert.True(planting.isAtiveWater);
            Trigger(planting.gameObject, "OnTriggerExit", water);
            Assert.False(planting.isAtiveWater);

            GameObject slot = Obj("Slot");
            SlotsGoals goal = Add<SlotsGoals>(slot, ("isFree", true));
            // The slot list holds a null after the real slot; leaving the plantation area marks
            // the real slot not free and the null raises no exception.
            Set(planting, "numberSlotsFree", new[] { slot, null });
            GameObject field = Obj("Field", "AreaPlantation");
            Trigger(planting.gameObject, "OnTriggerEnter", field);
            Trigger(planting.gameObject, "OnTriggerExit", field);
            Assert.False(goal.isFree);
            Assert.False(planting.isPlantation);
            // An exit from a pig area that was never entered, after which the water area still
            // toggles as before.
            Trigger(planting.gameObject, "OnTriggerExit", Obj("AreaPig", "Area_pig"));
            Trigger(planting.gameObject, "OnTriggerEnter", water);
            Trigger(planting.gameObject, "OnTriggerExit", water);
            Assert.False(planting.isAtiveWater);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void PlantationButtonHandlersToggleExclusively()
        {
            GameObject go = Obj("Buttons");
            AtiveButtonPlantation b = Add<AtiveButtonPlantation>(go, ("buttonAtivePlantation", Obj("P")), ("buttonAtiveWater", Obj("W")), ("buttonAtiveCut", Obj("C")));
            Load(go);
            // Names of the buttons now active, concatenated; empty when none is shown.
            string Shown() => string.Concat(new[] { b.buttonAtivePlantation, b.buttonAtiveWater, b.buttonAtiveCut }.Where(o => o.activeSelf).Select(o => o.name));
            b.ButtonPlantaion();
            Assert.Equal("P", Shown());
            b.ButtoneWater();
            Assert.Equal("W", Shown());
            b.ButonCut();
            Assert.Equal("C", Shown());
            // Pressing Cut again while it is shown hides it, so no button is left.
            b.ButonCut();
            Assert.Equal("", Shown());
            b.ButtoneWater();
            Assert.Equal("W", Shown());
        }

        [Theory]
        [InlineData(typeof(IconSeed), "iconUI", "SeedIcon")]
        [InlineData(typeof(UIHelper), "iconUI", "Score")]
        [InlineData(typeof(AtiveSale), "UIBar", "SaleHouse")]
        [InlineData(typeof(MenssegerPortal), "UIinfomer", "Player")]
        public void TriggerPanelShowsOnlyWhileItsTagIsInside(Type type, string field, string tag)
        {
            GameObject cam = Obj("Camera", "MainCamera");
            Add<Camera>(cam);
            GameObject zone = Obj("Zone");
            GameObject panel = Obj("Panel");
            Component c = zone.AddComponent(type);
            Set(c, field, panel);
            TMP_Text label = Add<TextMeshProUGUI>(Obj("Label"));
            // MenssegerPortal also needs a Portal whose ativePortalText label receives the level
            // text.
            if (c is MenssegerPortal)
            {
                Set(c, "pt", Add<Portal>(Obj("Portal"), ("ativePortalText", label)));
            }
            // Static level value; only the MenssegerPortal row writes it into the label, as Ative
            // Portal Lvl: 3.
            PlayerProfile.levelPortal = 3;
            Load(cam, zone);
            Run(0.02f);
            GameObject inside = Obj("Inside", tag);
            // Objects with another tag neither open the panel on entry nor close it on exit.
            Trigger(zone, "OnTriggerEnter", Obj("Other"));
            Assert.False(panel.activeSelf);
            Trigger(zone, "OnTriggerEnter", inside);
            Assert.True(panel.activeSelf);
            Trigger(zone, "OnTriggerExit", Obj("Other"));
            Assert.True(panel.activeSelf);
            Trigger(zone, "OnTriggerExit", inside);
            Assert.False(panel.activeSelf);
            Assert.Equal(c is MenssegerPortal ? "Ative Portal Lvl: 3" : "", label.text);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData("itemFeedBaucau", 0)]
        [InlineData("itemFeedArancia", 1)]
        [InlineData("itemFeedColor", 2)]
        [InlineData("itemFeedCormorant", 3)]
        public void FeedItemShowsItsPlateWhileInside(string tag, int plate)
        {
            GameObject go = Obj("Feeder");
            GameObject[] plates = Enumerable.Range(0, 4).Select(i => Obj("Plate" + i)).ToArray();
            Add<ActiveFeedbacks>(go, ("spritesPlate", plates));
            Load(go);
            GameObject item = Obj("Item", tag);
            // The Player tag selects no plate; each feed tag selects one of the four by index, so
            // itemFeedColor shows Plate2.
            Trigger(go, "OnTriggerEnter", Obj("Other", "Player"));
            Trigger(go, "OnTriggerEnter", item);
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i == plate), plates.Select(p => p.activeSelf));
            Trigger(go, "OnTriggerExit", item);
            Assert.All(plates, p => Assert.False(p.activeSelf));
        }

        [Fact]
        public void PlayerEnteringTheStoreTogglesItsCeilingOtherTagsDoNothing()
        {
            // The ceiling is not given to AtiveStorePlayer; only its name CellingLoja ties the
            // two.
            GameObject ceiling = Obj("CellingLoja");
            GameObject door = Obj("StoreDoor");
            Add<AtiveStorePlayer>(door);
            Load(ceiling, door);
            // A Cow entering leaves the ceiling shown; each Player entry flips it, off and then on
            // again.
            Trigger(door, "OnTriggerEnter", Obj("Cow", "Cow"));
            Assert.True(ceiling.activeSelf);
            GameObject farmer = Obj("Farmer", "Player");
            Trigger(door, "OnTriggerEnter", farmer);
            Assert.False(ceiling.activeSelf);
            Trigger(door, "OnTriggerEnter", farmer);
            Assert.True(ceiling.activeSelf);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void LifeIconMovesBetweenItsHeightsOnTheUiEvents()
        {
            GameObject cam = Obj("Camera", "MainCamera");
            Add<Camera>(cam);
            GameObject go = Obj("LifeIcon");
            Add<TargetLifePlayer>(go, ("iconUI", Obj("Icon", null, go)));
            Load(cam, go);
            Run(0.02f);
            // Static events move the object to local height 3.47 when the UI is shown and to 8
            // when it is hidden.
            TargetLifePlayer.OnSectAtiveUI();
            Assert.Equal(new Vector3(0f, 3.47f, 0f), go.transform.localPosition);
            TargetLifePlayer.OnSectDesableUI();
            Assert.Equal(new Vector3(0f, 8f, 0f), go.transform.localPosition);
            Assert.Empty(Engine.Exceptions);
        }

        /// <summary>
        /// Builds the shared planting rig and returns the GameManager and the farmer's
        /// PlayerFoodPlanting after a short run.
        /// </summary>
        private static (GameManager, PlayerFoodPlanting) Planting()
        {
            GameObject cam = Obj("Camera", "MainCamera");
            Add<Camera>(cam);
            // The AudioSource on the main camera is where the pig-area test reads the one-shot
            // clips.
            Add<AudioSource>(cam);
            GameObject pig = Obj("Pig");
            Add<Animator>(pig);
            for (int i = 0; i < 4; i++)
            {
                Add<ParticleSystem>(Obj("Fx", null, pig));
            }
            GameObject arrow = Obj("Arrow");
            Add<TargetArrow>(arrow);
            GameObject go = Obj("GameManager");
            Add<DataManager>(go);
            Add<Animator>(go);
            // addFoodModel index 1 is the clip the pig area plays; exclamacao gets five marks and
            // arrowTarget six empty slots.
            GameManager gm = Add<GameManager>(go, ("model", new[] { Obj("Seed") }), ("goPlantation", Obj("P")), ("goFisherman", Obj("F")),
                ("goCuter", Obj("C")), ("goPig", pig), ("addFoodModel", new[] { new AudioClip("add", 1f), new AudioClip("pet", 1f) }),
                ("exclamacao", Enumerable.Range(0, 5).Select(i => Obj("Mark")).ToArray()), ("arrows", new[] { arrow }), ("arrowTarget", new Transform[6]));
            GameObject farmer = Obj("Farmer", "Player");
            // Tagged Player, with speedPlantation 0.5, the value the pig-area test expects outside
            // the area.
            PlayerFoodPlanting planting = Add<PlayerFoodPlanting>(farmer, ("gm", gm), ("speedPlantation", 0.5f));
            Load(cam, pig, arrow, go, farmer, gm.goPlantation, gm.goFisherman, gm.goCuter);
            Run(0.02f);
            return (gm, planting);
        }
    }
}
