using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;

namespace FarmMerge.Tests
{
    public class StoreTests : HostTest
    {
        [Fact]
        public void BarnUpgradeChargesTheShownPriceThenDoublesIt()
        {
            GameManager gm = Farm(1200);
            StoreBarn store = Barn(gm);
            TMP_Text price = Get<TMP_Text>(store, "textValueUpgrade");
            Assert.Equal("500", price.text);
            Assert.Equal(Color.white, price.color);
            store.BuyBarnUpgrade();
            Balance(gm, 700);
            Assert.Equal("1K", price.text);
            Assert.Equal(Color.red, price.color);
            Assert.Equal("Barn 0 => 1", Text(store, "textNumberBarn"));
            Assert.Equal("True", PlayerPrefs.GetString("CheckBarnUpdate"));
            Assert.Empty(Engine.Exceptions);
        }

        [Fact]
        public void BarnRewardGrantsThePriceAndItsLabelsComeBackAfterARestart()
        {
            GameManager gm = Farm(100);
            StoreBarn store = Barn(gm);
            StoreBarn.OnUpgradeBarnReward();
            Balance(gm, 600);
            Assert.Equal("Barn 1", Text(store, "textNumberBarn"));
            Assert.Equal(1, PlayerPrefs.GetInt("SaveUpgradeTemp"));
            Engine.Reset();
            store = Barn(Farm(null));
            Assert.Equal("1K", Text(store, "textValueUpgrade"));
            Assert.Equal("Barn 0 => 1", Text(store, "textNumberBarn"));
            Assert.Equal("True", PlayerPrefs.GetString("CheckBarnUpdate"));
        }

        [Theory]
        [InlineData("", "healpers", "HelperUpdated")]
        [InlineData("AreaPig", "areaPigHelper", "storeHelperAreaPig")]
        public void EachHelperIsBoughtAndUpgradedToMax(string area, string helpers, string key)
        {
            GameManager gm = Farm(10000);
            StoreBarn store = Barn(gm);
            GameObject helper = ((GameObject[])typeof(GameManager).GetField(helpers).GetValue(gm))[0];
            Component work = helper.GetComponent(area == "" ? typeof(HelperController) : typeof(HelperAreaPig));
            Call(store, "BuyHealper" + area);
            Assert.True(helper.activeSelf);
            Assert.Equal(1, Get<int>(work, "helperLevel"));
            Call(store, "UpgradeHealper" + area);
            Assert.Equal(2, Get<int>(work, "helperLevel"));
            Balance(gm, 8000);
            Call(store, "BuyUpgradeHelper" + area);
            Assert.Equal("3K", Text(store, "textValueHealper" + area));
            Assert.Equal("3.5K", Text(store, "textValueUpgradeHealper" + area));
            Call(store, "UpgradeHealper" + area);
            Assert.Equal(3, Get<int>(work, "helperLevel"));
            Balance(gm, 5000);
            Call(store, "BuyUpgradeHelper" + area);
            Assert.Equal("MAX", Text(store, "textValueUpgradeHealper" + area));
            Assert.False(Shown(store, "buttonUpgrade" + area));
            Assert.Equal("True", PlayerPrefs.GetString(key));
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData("", 0)]
        [InlineData("AreaPig", 1)]
        public void AfterOneHelperUpgradeARestartStillOffersTheLastOne(string area, int panel)
        {
            StoreBarn store = Barn(Farm(10000));
            Call(store, "BuyHealper" + area);
            Call(store, "BuyUpgradeHelper" + area);
            Engine.Reset();
            store = Barn(Farm(null));
            GameObject[] levels = Get<GameObject[]>(store, "textUpgrades" + area);
            Assert.True(levels[1].activeSelf);
            Assert.False(levels[2].activeSelf);
            Assert.True(Get<GameObject[]>(store, "valueEmptyCoins")[panel].activeSelf);
        }

        [Fact]
        public void SeedsArePaidWithSeedStockAndTheStoreCloses()
        {
            PlayerPrefs.SetInt("TotalSeeds", 30);
            GameManager gm = Farm(0);
            StoreBarn store = Barn(gm);
            int watering = 0;
            GraphicsController.OnWhethering = () => watering++;
            StoreBarn.OnAtiveStore();
            Assert.True(gm.playerInMarket);
            store.BuySeeds();
            Assert.Equal(10, GamePlayerPreference.GetNumberSeeds());
            Assert.Equal(30, PlayerPrefs.GetInt("numberSementes"));
            Assert.Equal(1, watering);
            Assert.False(gm.playerInMarket);
            Assert.False(Shown(store, "UIBarnStore"));
            Assert.True(UnityEngine.Object.FindObjectOfType<ItemPool>().canHit.activeSelf);
            Run(0.04f);
            Assert.Equal(Color.red, Get<TMP_Text>(store, "textValueSeeds").color);
            Balance(gm, 0);
        }

        [Fact]
        public void TheStoreClosesInASceneWithoutAnItemPool()
        {
            PlayerPrefs.SetInt("TutorialStore", 1);
            StoreBarn store = Barn(Farm(0));
            UnityEngine.Object.Destroy(GameObject.Find("Pool"));
            Run(0.02f);
            StoreBarn.OnAtiveStore();
            Assert.True(Shown(store, "handTap"));
            store.DesativeStore();
            Assert.False(Shown(store, "handTap"));
            Assert.False(Shown(store, "UIBarnStorePlayer"));
        }

        [Theory]
        [InlineData("OnRewardSeedWether", 20)]
        [InlineData("OnRewardSeed", 40)]
        public void SeedAdRewardGrantsItsPrice(string reward, int price)
        {
            GameManager gm = Farm(5);
            StoreBarn store = Barn(gm);
            store.arrowPlantation.SetActive(true);
            ((Action)typeof(StoreBarn).GetField(reward).GetValue(null))();
            Balance(gm, 5 + price);
            Assert.Equal(price == 20, !store.arrowPlantation.activeSelf);
            Assert.Equal(price == 20 ? 1 : 0, PlayerPrefs.GetInt("WhaterTutorial"));
        }

        [Theory]
        [InlineData("False", "CheckBarn", 7, "Inv <size=24>07</size>")]
        [InlineData("False", "CheckBarn", 12, "Inv <size=22>12</size>")]
        [InlineData("True", "CheckBarnStore", 3, "Inv <size=24>03</size>")]
        public void BarnStockSavedComesBackOnTheBarnLabels(string updated, string key, int capacity, string inventory)
        {
            BarnManager barn = Add<BarnManager>(Obj("Barn"), ("numberOfTotalSeeds", 9), ("amountOfTotalMilk", 4), ("cornPacketTotalNumber", 6));
            barn.SaveSeeds();
            barn.SaveMilk();
            barn.SaveCorn();
            PlayerPrefs.SetString("CheckBarnUpdate", updated);
            PlayerPrefs.SetInt(key, capacity);
            Engine.Reset();
            int saved = 0;
            GameEvents.OnSvValueBarn = () => saved++;
            PoweUPBarn labels = Wired<PoweUPBarn>();
            Run(0.02f);
            Assert.Equal("4 6 9", string.Join(" ", new[] { "numberMilk", "numberGram", "numberSeeds" }.Select(f => Text(labels, f))));
            Assert.All(Get<TextMeshProUGUI[]>(labels, "numberInvetary").Take(4), t => Assert.Equal(inventory, t.text));
            Assert.Equal(1, saved);
        }

        [Fact]
        public void HandHintLoopsWhileTheBalanceAllowsAHand()
        {
            GameManager gm = Farm(150);
            StorePlayer store = PlayerStore();
            store.handTap.transform.position = new Vector3(0f, 125f, 0f);
            Assert.Equal(2, Dips(store.handTap, 3f));
            Assert.True(store.handTap.activeSelf);
            store.BuyVecityPlayer();
            Balance(gm, 50);
            Assert.InRange(Dips(store.handTap, 3f), 0, 1);
            Assert.False(store.handTap.activeSelf);
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData(0, 100, 1)]
        [InlineData(3, 100, 4)]
        [InlineData(5, 250, 5)]
        [InlineData(7, 2500, 7)]
        [InlineData(4, 7000, 4)]
        public void HandAndSpeedLadderChargesByStep(int hand, int price, int handAfter)
        {
            GameManager gm = Farm(10000);
            StorePlayer store = PlayerStore(("countableHand", hand));
            Run(0.02f);
            store.BuyVecityPlayer();
            Balance(gm, 10000 - price);
            Assert.All(new[] { gm.textCoins, gm.textCoins1, gm.textCoins2 }, t => Assert.Equal($"{10000 - price}", t.text));
            Assert.Equal(handAfter, store.countableHand);
            bool speed = hand == handAfter;
            Assert.Equal(speed ? 1.865f : 2f, store.valueSpeedPlayer, 3);
            Assert.Equal(speed ? 6f : 5f, PlayerController.Instance.speed);
            Assert.Equal(speed ? 1 : 0, PlayerPrefs.GetInt("UpgradeVelocityPlayer"));
            Assert.Equal(speed ? 1 : 0, Get<GameObject[]>(StooreNeon.instance, "neons").Count(n => n.activeSelf));
            Assert.Equal(speed ? 0 : handAfter, PlayerPrefs.GetInt("CountableHand"));
        }

        [Fact]
        public void RopeUpgradesCostTwoHundredUntilMax()
        {
            GameManager gm = Farm(1000);
            StorePlayer store = PlayerStore();
            Run(0.02f);
            store.BuySizeRope();
            store.BuySizeRope();
            Balance(gm, 600);
            Assert.Equal(2, PlayerPrefs.GetInt("UpgradeRope"));
            store.BuySizeRope();
            Balance(gm, 600);
            Assert.Equal("MAX", Text(store, "textValueSizeRope"));
            store.AtiveStore();
            Assert.All(Get<TextMeshProUGUI[]>(store, "valueCoinsEmptyText"), t => Assert.Equal("600", t.text));
        }

        [Fact]
        public void FullOutfitUnlocksTheSupremeSkinRevealedStepByStep()
        {
            GameManager gm = Farm(1000);
            UIStoreSkin store = SkinStore(gm);
            GameObject block = Get<GameObject>(store, "blockSkinSupreme");
            store.ChangeColorYellow();
            store.Belt();
            store.Glasses();
            store.MagiciansHat();
            Assert.True(block.activeSelf);
            store.BootBlack();
            Assert.False(block.activeSelf);
            Balance(gm, 1000 - 110 - 130 - 140 - 150 - 180);
            Assert.Same(Valeus.Instance.skins[1], Take.shirtZenKai.GetComponent<Renderer>().material);

            store.ButtonLoadSkinSupreme();
            Assert.False(Rascuno.instance.magiciansHat.activeSelf);
            Run(1.5f);
            Assert.True(Rascuno.instance.magiciansHat.activeSelf);
            Assert.True(Shown(store, "popUPSkin"));
            Run(3f);
            Assert.False(Shown(store, "popUPSkin"));
            Run(4f);
            Assert.False(Valeus.Instance.jump);
            Run(1f);
            Assert.True(Valeus.Instance.jump && Valeus.Instance.movimentMein && gm.canCombo);
            Assert.True(Spin.Instance.buttonArrow.activeSelf);
            Assert.Equal(4, PlayerPrefs.GetInt("step"));
            Assert.Empty(Engine.Exceptions);
        }

        [Theory]
        [InlineData("ChangeColorYellow", "confirmedBuyChangeColor", 110)]
        [InlineData("ChangeColorPiscodelic", "confirmedBuyChangeColor", 120)]
        [InlineData("Belt", "confirmedBuySkin0", 130)]
        [InlineData("Glasses", "confirmedBuyRoullet", 140)]
        [InlineData("MagiciansHat", "confirmedBuyHat0", 150)]
        [InlineData("MinersHelmet", "confirmedBuyHat1", 160)]
        [InlineData("FarmerHat", "confirmedBuyHat2", 170)]
        [InlineData("BootBlack", "confirmedBuyBootSkin", 180)]
        [InlineData("BootBrown", "confirmedBuyBootSkin", 190)]
        public void EachPieceIsBoughtOnceAndNotWithoutTheCoins(string piece, string key, int price)
        {
            GameManager gm = Farm(price - 1);
            UIStoreSkin store = SkinStore(gm);
            Call(store, piece);
            Balance(gm, price - 1);
            Assert.Equal(0, PlayerPrefs.GetInt(key));
            GamePlayerPreference.SetCoins(1);
            Call(store, piece);
            Balance(gm, 0);
            Assert.Equal(1, PlayerPrefs.GetInt(key));
            Call(store, piece);
            Balance(gm, 0);
        }

        [Fact]
        public void OwnedPiecesAreEquippedFreeAndReequippedAfterARestart()
        {
            GameManager gm = Farm(1000);
            UIStoreSkin store = SkinStore(gm);
            store.MagiciansHat();
            store.MinersHelmet();
            store.Glasses();
            store.ChangeColorPiscodelic();
            store.MinersHelmet();
            Assert.True(Rascuno.instance.minersHelmet.activeSelf);
            Assert.False(Rascuno.instance.magiciansHat.activeSelf);
            Balance(gm, 1000 - 150 - 160 - 140 - 120);

            Engine.Reset();
            store = SkinStore(Farm(null));
            store.LoadHat();
            store.LoadGlasses();
            store.LoadChangeColorPiscodelic();
            Assert.True(Rascuno.instance.magiciansHat.activeSelf);
            Assert.False(Rascuno.instance.minersHelmet.activeSelf);
            Assert.True(Get<GameObject[]>(store, "confirmedBuyRoullet")[0].activeSelf);
            Assert.Same(Valeus.Instance.skins[2], Take.gloveZenKai.GetComponent<Renderer>().material);
            Assert.Empty(Engine.Exceptions);
        }

        /// <summary>The farm with its balance ("Money"; null keeps the saved one), sound, item pool and player.</summary>
        private static GameManager Farm(int? coins)
        {
            if (coins.HasValue)
            {
                PlayerPrefs.SetInt("Money", coins.Value);
            }
            GameObject go = Obj("GameManager");
            Add<DataManager>(go);
            Add<PlayerMoney>(go);
            GameManager gm = Add<GameManager>(go, ("textCoins", Label()), ("textCoins1", Label()), ("textCoins2", Label()), ("timeMenssager", 999f), ("UIWinSkin", Obj("Win")),
                ("healpers", new[] { Helper<HelperController>() }), ("areaPigHelper", new[] { Helper<HelperAreaPig>() }));
            GameObject sound = Obj("Sound");
            Add<SoundManager>(sound, ("source", Add<AudioSource>(sound)), ("clips", new[] { new AudioClip("Botao", 1f) }));
            GameObject pool = Obj("Pool");
            GameObject hit = Obj("CanHit");
            Add<ItemPool>(pool, ("canHit", hit));
            GameObject player = Obj("Player", "Player");
            Add<Rigidbody>(player);
            Add<PlayerController>(player, ("joystick", Add<FloatingJoystick>(Obj("Joystick"))), ("speed", 5f));
            Load(go, sound, pool, player, hit);
            return gm;
        }

        private static StoreBarn Barn(GameManager gm)
        {
            StoreBarn store = Wired<StoreBarn>(("gm", gm), ("valueUpgradeBarn", 500), ("valueBuyHelper", 1000), ("valueUpgradeHealper", 1000),
                ("valueBuyHelperAreaPig", 1000), ("valueUpgradeHealperAreaPig", 1000), ("valueSeeds", 20), ("valueSeedsSaleFood", 40));
            Run(0.02f);
            return store;
        }

        private static StorePlayer PlayerStore(params (string, object)[] fields)
        {
            Wired<StooreNeon>();
            return Wired<StorePlayer>(fields.Append(("valueSpeedPlayer", (object)2f)).ToArray());
        }

        private static UIStoreSkin SkinStore(GameManager gm)
        {
            Material[] skins = { new Material("Base"), new Material("Yellow"), new Material("Psycho") };
            GameObject zenKai = Obj("ZenKai");
            Add<Take>(zenKai, ("shirt", Part("Shirt")), ("glove", Part("Glove")));
            Add<Valeus>(zenKai, ("skins", skins));
            Add<Rascuno>(zenKai, ("magiciansHat", Obj("Magician")), ("minersHelmet", Obj("Miner")), ("farmerHat", Obj("Farmer")));
            Add<GoToZenKai>(zenKai, ("skinSupreme", Obj("Supreme")));
            Add<Spin>(zenKai, ("buttonArrow", Obj("Arrow")));
            Add<DialogueCombo>(zenKai, ("wayPoints", new[] { Obj("Way") }));
            Load(zenKai);
            UIStoreSkin store = Wired<UIStoreSkin>(("gm", gm), ("ValueChangeColor", new[] { 110, 120 }), ("valueIdependentAcessories", new[] { 130, 140, 150, 160, 170 }),
                ("valueBootSkin", new[] { 180, 190 }), ("valueHatSkin", new[] { 1, 2, 3 }));
            Run(0.02f);
            return store;
        }

        /// <summary>A store whose unset UI references (objects, labels, buttons, particles) are filled as a scene holds them.</summary>
        private static T Wired<T>(params (string, object)[] fields) where T : Component
        {
            GameObject go = Obj(typeof(T).Name);
            T c = Add<T>(go, fields);
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if ((t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly != typeof(GameManager).Assembly))
                    && (f.GetValue(c) == null || f.GetValue(c) is Array { Length: 0 }))
                {
                    Array a = Array.CreateInstance(t, 10);
                    for (int i = 0; i < a.Length; i++)
                    {
                        GameObject o = Obj(f.Name + i);
                        a.SetValue(t == typeof(GameObject) ? o : o.AddComponent(t), i);
                    }
                    f.SetValue(c, f.FieldType.IsArray ? a : a.GetValue(0));
                }
            }
            Load(go);
            return c;
        }

        /// <summary>How often the hand reaches the bottom of its path in the time.</summary>
        private static int Dips(GameObject hand, float seconds)
        {
            int dips = 0;
            for (int i = 0; i < seconds / 0.02f; i++)
            {
                float before = hand.transform.position.y;
                Engine.Step(0.02f);
                dips += hand.transform.position.y < 0.01f && before >= 0.01f ? 1 : 0;
            }
            return dips;
        }

        private static GameObject Helper<T>() where T : Component
        {
            GameObject go = Obj(typeof(T).Name);
            Add<T>(go);
            return go;
        }

        private static GameObject Part(string name)
        {
            GameObject go = Obj(name);
            Add<MeshRenderer>(go);
            return go;
        }

        private static TextMeshProUGUI Label()
        {
            return Add<TextMeshProUGUI>(Obj("Label"));
        }

        private static string Text(object c, string field)
        {
            return Get<TMP_Text>(c, field).text;
        }

        private static bool Shown(object c, string field)
        {
            object v = Get<object>(c, field);
            return (v as GameObject ?? ((Component)v).gameObject).activeSelf;
        }

        /// <summary>The one balance: GameManager.numbCoins, PlayerMoney.money and the saved "Money".</summary>
        private static void Balance(GameManager gm, int coins)
        {
            Assert.Equal(coins, gm.numbCoins);
            Assert.Equal(coins, PlayerMoney.Instance.money);
            Assert.Equal(coins, PlayerPrefs.GetInt("Money"));
        }
    }
}
