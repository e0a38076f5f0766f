/*
 * Exercises the game's roulette, settings, haptic, notification, tutorial-arrow and scroll-button
 * behaviour by building GameObjects in a hosted scene, attaching components with named values,
 * loading them and then driving them through clicks, pointer and trigger messages or simulated
 * time. Assertions read PlayerPrefs, component state and recorded side effects such as ad counts,
 * played haptic patterns and scheduled notifications. Roulette tests share one builder that keeps
 * the button, wheel, win skins and menus in fields. Arrow tests share another that keeps the
 * GameManager. PlayerPrefs and static hooks are global, so several tests reset or set them before
 * building.
 */
using System;
using System.Linq;
using EasyMobile;
using EasyUI.PickerWheelUI;
using Lofelt.NiceVibrations;
using Sakura;
using TMPro;
using Unity.Notifications.Android;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace FarmMerge.Tests
{
    public class UiTests : HostTest
    {
        /// <summary>
        /// Set by BuildRoulette so the roulette tests can click the button and read its text,
        /// interactability and animator afterwards.
        /// </summary>
        private Button spinButton;
        private TextMeshProUGUI spinText;
        private PickerWheel wheel;
        private GameObject[] winSkins;
        private Animator buttonAnim;
        private MoveToPoint menus;
        /// <summary>
        /// Set only by BuildArrow; arrow tests flip its capture flags and read its arrow targets.
        /// </summary>
        private GameManager gm;

        private static GameObject[] Objs(string name, int count)
        {
            // Names get the index appended, so Objs("Menu", 2) yields Menu0 and Menu1.
            return Enumerable.Range(0, count).Select(i => Obj(name + i)).ToArray();
        }

        /// <summary>The roulette scene: a wheel of 30 pieces where only winIndex can win.</summary>
        private void BuildRoulette(int winIndex)
        {
            GameObject root = Obj("Roulette");
            Add<DataAndPlayerPref>(root);
            menus = Add<MoveToPoint>(root, ("menus", Objs("Menu", 2)), ("description", Add<TextMeshProUGUI>(Obj("Description"))));
            // Only the winning piece has a non-zero chance, so a spin must land on it; with
            // winIndex 21 the pieces carry 0 everywhere except 100 at index 21.
            WheelPiece[] pieces = Enumerable.Range(0, 30).Select(i => new WheelPiece { Chance = i == winIndex ? 100f : 0f }).ToArray();
            GameObject wheelObj = Obj("Wheel");
            wheel = Add<PickerWheel>(wheelObj, ("wheelPieces", pieces));
            GameObject buttonObj = Obj("SpinButton");
            spinButton = Add<Button>(buttonObj);
            spinText = Add<TextMeshProUGUI>(buttonObj);
            buttonAnim = Add<Animator>(buttonObj);
            winSkins = Objs("WinSkin", 10);
            // The ten win skins are kept in a field so a test can check which single one became
            // active after the spin.
            Add<Demo>(root, ("uiSpinButton", spinButton), ("uiSpinButtonText", spinText), ("pickerWheel", wheel),
                ("skinsFeedback", Objs("Feedback", 10)), ("skinsFeedbackRoulette", Objs("FeedbackRoulette", 10)),
                ("winSkinFather", Obj("WinSkinFather")), ("winSkins", winSkins), ("newSpinText", Obj("NewSpin")), ("animButton", buttonAnim));
            Load(root, wheelObj, buttonObj);
            // One step after loading lets the components initialise before any test clicks the
            // spin button.
            Engine.Step();
        }

        [Theory]
        [InlineData(21, "Pack_Classic", 1)]
        [InlineData(3, null, -1)]
        public void SpinWithSpinsLeftSpendsOneAndAwardsThePackWonWithItsWinSkin(int piece, string pack, int skin)
        {
            // Two spins are stored, so one spin leaves 1, which the test expects both in
            // PlayerPrefs and in the button text.
            PlayerPrefs.SetInt("getSkins", 2);
            BuildRoulette(piece);
            spinButton.onClick.Invoke();
            Assert.Equal(1, PlayerPrefs.GetInt("getSkins"));
            Assert.True(wheel.Spinning);
            Assert.False(spinButton.interactable);
            // 4.1 seconds of simulated time are run before the wheel is expected to have stopped
            // and the button to be usable again.
            Run(4.1f);
            Assert.False(wheel.Spinning);
            // Piece 21 should set exactly the Pack_Classic key to 1 and activate win skin 1; piece
            // 3 should unlock no pack and activate no skin.
            Assert.Equal(pack == null ? new string[0] : new[] { pack }, Enum.GetNames(typeof(SkinType)).Where(k => PlayerPrefs.GetInt(k) == 1));
            Assert.Equal(skin < 0 ? new int[0] : new[] { skin }, Enumerable.Range(0, 10).Where(i => winSkins[i].activeSelf));
            Assert.True(spinButton.interactable);
            Assert.Equal("1", spinText.text);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        public void NoSpinsLeftOpensTheUnlockMenuUnlessSpinsAreInfinite(int infinite, bool spins)
        {
            // getSkins is never set here, so the roulette is out of counted spins and only the
            // infinite flag decides whether it turns.
            PlayerPrefs.SetInt("getSkinsInfinite", infinite);
            BuildRoulette(20);
            spinButton.onClick.Invoke();
            Assert.Equal(spins, wheel.Spinning);
            Assert.Equal(!spins, menus.menus[1].activeSelf);
            // The null-coalescing keeps the spinning case comparable when the description text was
            // never assigned.
            Assert.Equal(spins ? "" : "Unlock more spins to turn the roulette", menus.description.text ?? "");
            // In both cases the counter stays 0, so an infinite spin is expected not to consume or
            // add counted spins.
            Assert.Equal(0, PlayerPrefs.GetInt("getSkins"));
        }

        [Fact]
        public void ClickWhileSpinningShowsOneRewardedAdThenReplaysTheRouletteAnimation()
        {
            PlayerPrefs.SetInt("getSkins", 5);
            BuildRoulette(20);
            spinButton.onClick.Invoke();
            // The second click lands while the wheel is still spinning, since no time has passed,
            // and is expected to offer a rewarded ad and play New_Spin.
            spinButton.onClick.Invoke();
            Assert.Equal(1, RewardedAds.ShowCount);
            Assert.Equal("New_Spin", buttonAnim.lastStatePlayed);
            RewardedAds.RaiseCompleted();
            Assert.Equal("Make_Roulette", buttonAnim.lastStatePlayed);
            // Resetting the animator to Idle makes it possible to tell whether the next click
            // plays Make_Roulette again.
            buttonAnim.Play("Idle");
            spinButton.onClick.Invoke();
            // The ad count stays at 1, so a click after the ad has completed replays the animation
            // without showing another ad.
            Assert.Equal(1, RewardedAds.ShowCount);
            Assert.Equal("Make_Roulette", buttonAnim.lastStatePlayed);
        }

        [Fact]
        public void SoundAndHapticTogglesStoreTheirFlagsSwitchTheirButtonsAndPlayFeedback()
        {
            HapticPatterns.Played.Clear();
            AudioClip click = new AudioClip("Botao", 0.1f);
            GameObject soundObj = Obj("SoundManager");
            AudioSource source = Add<AudioSource>(soundObj);
            Add<SoundManager>(soundObj, ("source", source), ("clips", new[] { click }));
            GameObject[] buttons = Objs("Off", 2);
            GameObject go = Obj("Settings");
            SoundEnable settings = Add<SoundEnable>(go, ("buttons", buttons));
            int off = 0;
            int on = 0;
            GraphicsController.OffSom += () => off++;
            GraphicsController.OnSom += () => on++;
            Load(soundObj, go);

            settings.SoundDesative();
            // The default of 1 in GetInt makes the check fail unless 0 was actually written,
            // rather than the key merely being absent.
            Assert.Equal((true, 0, 1), (buttons[0].activeSelf, PlayerPrefs.GetInt("Sound", 1), off));
            SoundManager.Play("Botao");
            // While sound is off, playing a clip must not reach the audio source.
            Assert.Empty(source.oneShots);
            settings.Enable();
            Assert.Equal((false, 1, 1), (buttons[0].activeSelf, PlayerPrefs.GetInt("Sound"), on));
            // Play is not called again here, so enabling sound itself is expected to play the
            // click clip once.
            Assert.Equal(new[] { click }, source.oneShots);

            settings.HapticDesative();
            Assert.Equal((true, 0), (buttons[1].activeSelf, PlayerPrefs.GetInt("Haptic", 1)));
            settings.HapticEnable();
            Assert.Equal((false, 1), (buttons[1].activeSelf, PlayerPrefs.GetInt("Haptic")));
            // Exactly one pattern across both haptic toggles means disabling plays nothing and
            // enabling plays MediumImpact once.
            Assert.Equal(new[] { "MediumImpact" }, HapticPatterns.Played);
        }

        [Fact]
        public void HapticVibratesAtStartAndItsSourceFollowsTheAudioPitch()
        {
            HapticPatterns.Played.Clear();
            GameObject go = Obj("Haptic");
            HapticSource hapticSource = Add<HapticSource>(go);
            AudioSource audio = Add<AudioSource>(go);
            Haptic haptic = Add<Haptic>(go, ("SpringHapticSource", hapticSource), ("SpringAudioSource", audio));
            Load(go);
            Engine.Step();
            // The pattern string is compared as recorded, without interpreting its values.
            Assert.Equal(new[] { "Constant 0.8 0.5 10" }, HapticPatterns.Played);
            haptic.SetPitch(1.5f);
            // One call is expected to set the pitch on both the haptic source and the audio
            // source.
            Assert.Equal((1.5f, 1.5f), (hapticSource.audioPitch, audio.pitch));
        }

        [Fact]
        public void ComeBackNotificationIsScheduledTwoToThreeHoursAheadAndItsIdKept()
        {
            AndroidNotificationCenter.Reset();
            GameObject go = Obj("Notifications");
            Add<DataManager>(go);
            Add<NotificationManager>(go);
            // The before and after timestamps bracket loading and the first step, so the fire time
            // must fall between before plus two hours and after plus three hours.
            DateTime before = DateTime.Now;
            Load(go);
            Engine.Step();
            DateTime after = DateTime.Now;
            int id = PlayerPrefs.GetInt("ativeNotification");
            (AndroidNotification notification, string channel) = Assert.Single(AndroidNotificationCenter.Notifications, n => n.Key == id).Value;
            Assert.Single(AndroidNotificationCenter.Notifications);
            Assert.Equal("channel_id", channel);
            Assert.True(AndroidNotificationCenter.Channels.ContainsKey("channel_id"));
            Assert.Equal("Fortune Farm", notification.Title);
            Assert.InRange(notification.FireTime, before.AddHours(2), after.AddHours(3));
        }

        [Theory]
        [InlineData(false, 0)]
        [InlineData(true, 4)]
        public void NoNotificationIsLeftWhenSwitchedOffOrAlreadyDelivered(bool active, int hoursAhead)
        {
            AndroidNotificationCenter.Reset();
            // Moving the notification center's clock four hours ahead puts it past the
            // two-to-three-hour window, so a scheduled notification is no longer pending.
            AndroidNotificationCenter.Clock = () => DateTime.Now.AddHours(hoursAhead);
            GameObject go = Obj("Notifications");
            Add<DataManager>(go, ("ativeNotification", active));
            Add<NotificationManager>(go);
            Load(go);
            Engine.Step();
            Assert.Empty(AndroidNotificationCenter.Notifications);
            // When the switch is off the id key is expected not to be stored at all; when on, the
            // key remains even though no notification is left.
            Assert.Equal(active, PlayerPrefs.HasKey("ativeNotification"));
        }

        private TargetArrow BuildArrow(params Vector3[] targets)
        {
            GameObject gmObj = Obj("GameManager");
            Add<DataManager>(gmObj);
            // Targets are created directly rather than loaded, and their positions are copied from
            // the given points in the loop below.
            Transform[] arrowTargets = targets.Select((p, i) => new GameObject("Target" + i).transform).ToArray();
            for (int i = 0; i < targets.Length; i++)
            {
                arrowTargets[i].position = targets[i];
            }
            gm = Add<GameManager>(gmObj, ("timeMenssager", 1000f), ("arrowTarget", arrowTargets));
            GameObject arrowObj = Obj("Arrow");
            TargetArrow arrow = Add<TargetArrow>(arrowObj);
            Load(gmObj, arrowObj);
            return arrow;
        }

        private static bool Faces(TargetArrow arrow, Vector3 point)
        {
            // A two-degree tolerance allows for the arrow still easing toward its target after one
            // simulated second.
            return Vector3.Angle(arrow.transform.forward, point - arrow.transform.position) < 2f;
        }

        [Fact]
        public void TutorialArrowTurnsToItsTargetAndMovesOnAfterCapturesAndThePig()
        {
            Vector3[] targets = { new Vector3(10, 0, 0), new Vector3(0, 0, 10), new Vector3(-10, 0, 0), new Vector3(0, 0, -10), new Vector3(10, 0, 10) };
            TargetArrow arrow = BuildArrow(targets);
            Run(1f);
            Assert.True(Faces(arrow, targets[0]));
            GameObject capture = Obj("Capture", "CaptureCow");
            gm.hasCow = true;
            gm.isRopeActive = true;
            Trigger(arrow.gameObject, "OnTriggerExit", capture);
            Run(1f);
            // A capture counts only with both hasCow and isRopeActive set, and the first one
            // advances the index from 0 to 1.
            Assert.Equal(1, arrow.index);
            Assert.True(Faces(arrow, targets[1]));
            Trigger(arrow.gameObject, "OnTriggerExit", capture);
            Run(1f);
            // The second capture is expected to jump from index 1 to 3, skipping target 2.
            Assert.Equal(3, arrow.index);
            Assert.True(Faces(arrow, targets[3]));
            Trigger(arrow.gameObject, "OnTriggerExit", Obj("Pig", "Pig"));
            Run(1f);
            // Leaving the pig trigger advances the index by one, from 3 to 4.
            Assert.Equal(4, arrow.index);
            Assert.True(Faces(arrow, targets[4]));
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void TutorialArrowStopsInThePigAreaAndIgnoresACaptureWithoutTheRope()
        {
            TargetArrow arrow = BuildArrow(new Vector3(10, 0, 0), new Vector3(0, 0, 10));
            Run(1f);
            Trigger(arrow.gameObject, "OnTriggerEnter", Obj("Area", "Area_pig"));
            Run(0.5f);
            Assert.Equal(0, arrow.index);
            // Inside the pig area the arrow is expected to face world forward, the positive z
            // axis, instead of a target.
            Assert.True(Vector3.Angle(arrow.transform.forward, Vector3.forward) < 0.01f);
            // Entering the area is also expected to move the next target to the origin.
            Assert.Equal(Vector3.zero, gm.arrowTarget[1].position);
            gm.hasCow = true;
            // isRopeActive keeps its default here, so this capture must leave the index at 0.
            Trigger(arrow.gameObject, "OnTriggerExit", Obj("Capture", "CaptureCow"));
            Run(0.5f);
            Assert.Equal(0, arrow.index);
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void HoldingEachScrollButtonMovesItsObjectTowardItsStopUntilReleased()
        {
            Transform left = new GameObject("LeftContent").transform;
            Transform right = new GameObject("RightContent").transform;
            left.position = right.position = new Vector3(0, 2, 1);
            ButtonScrollLeft.objectMove = left;
            ButtonScrollRight.objectMove = right;
            GameObject l = Obj("Left");
            Add<ButtonScrollLeft>(l, ("postitionStop", -3f), ("speedMove", 5f));
            GameObject r = Obj("Right");
            Add<ButtonScrollRight>(r, ("postitionStop", 3f), ("speedMove", 5f));
            Load(l, r);
            l.SendMessage("OnPointerDown", new PointerEventData(null));
            r.SendMessage("OnPointerDown", new PointerEventData(null));
            Run(0.2f);
            // At speed 5 over 0.2 seconds each object moves 1 unit from x 0, giving -1 on the left
            // and 1 on the right; rounding absorbs frame-step error.
            Assert.Equal((-1f, 1f), ((float)Math.Round(left.position.x, 3), (float)Math.Round(right.position.x, 3)));
            l.SendMessage("OnPointerUp", new PointerEventData(null));
            Run(1f);
            // After release the left object stays at -1, while the held right button covers 5 more
            // units but is clamped at its stop of 3.
            Assert.Equal(new Vector3(-1, 2, 1), left.position);
            Assert.Equal(new Vector3(3, 2, 1), right.position);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PressAtTheStopPositionDoesNothing(bool rightButton)
        {
            Transform content = new GameObject("Content").transform;
            content.position = new Vector3(3, 0, 0);
            GameObject b = Obj("Button");
            if (rightButton)
            {
                ButtonScrollRight.objectMove = content;
                Add<ButtonScrollRight>(b, ("postitionStop", 3f), ("speedMove", 5f));
            }
            else
            {
                ButtonScrollLeft.objectMove = content;
                Add<ButtonScrollLeft>(b, ("postitionStop", 3f), ("speedMove", 5f));
            }
            Load(b);
            b.SendMessage("OnPointerDown", new PointerEventData(null));
            // The content is moved off the stop after the press, so any later motion would show
            // the button had started moving; the position is expected to stay at zero.
            content.position = Vector3.zero;
            Run(0.2f);
            Assert.Equal(Vector3.zero, content.position);
        }
    }
}
