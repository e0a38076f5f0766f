using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using Xunit;

namespace FarmMerge.Tests
{
    public class SaveAndAdsTests : HostTest
    {
        [Serializable]
        private class SavedAnimal
        {
            public int level;
            public string kind;
            public List<int> slots;
        }

        private static void WriteSave(string folder, string key, string text)
        {
            string dir = Path.Combine(Application.persistentDataPath, folder);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, key + ".Save"), text);
        }

        [Fact]
        public void SavedCowsAndPigsAreReadFromTheirOwnFoldersAsJson()
        {
            WriteSave("saves", "Animals0", "{\"level\":3,\"kind\":\"cow\",\"slots\":[1,2]}");
            WriteSave("savesPig", "Animals0", "{\"level\":5,\"kind\":\"pig\",\"slots\":[]}");
            SavedAnimal cow = SaveSystem.Load<SavedAnimal>("Animals0");
            SavedAnimal pig = SaveSystem.LoadPig<SavedAnimal>("Animals0");
            Assert.Equal((3, "cow"), (cow.level, cow.kind));
            Assert.Equal(new[] { 1, 2 }, cow.slots);
            Assert.Equal((5, "pig"), (pig.level, pig.kind));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not json {")]
        public void MissingOrUnreadableSaveGivesTheDefault(string text)
        {
            if (text != null)
            {
                WriteSave("saves", "Animals1", text);
                WriteSave("savesPig", "Animals1", text);
            }
            Assert.Null(SaveSystem.Load<SavedAnimal>("Animals1"));
            Assert.Null(SaveSystem.LoadPig<SavedAnimal>("Animals1"));
        }

        [Fact]
        public void EachAppLovinRevenueEventReachesTheCallbackOnceAsJsonHoweverOftenItListens()
        {
            List<string> received = new List<string>();
            TenjinAppLovinIntegration.ListenForImpressions(received.Add);
            TenjinAppLovinIntegration.ListenForImpressions(received.Add);
            MaxSdkCallbacks.Rewarded.RaiseRevenuePaid("u1", new MaxSdkBase.AdInfo { AdFormat = "REWARDED", Revenue = 0.01 });
            MaxSdkCallbacks.Interstitial.RaiseRevenuePaid("u2", new MaxSdkBase.AdInfo { AdFormat = "INTER", Revenue = 0.02 });
            MaxSdkCallbacks.Banner.RaiseRevenuePaid("u3", new MaxSdkBase.AdInfo { AdFormat = "BANNER", Revenue = 0.03 });
            MaxSdkCallbacks.MRec.RaiseRevenuePaid("u4", new MaxSdkBase.AdInfo { AdFormat = "MREC", Revenue = 0.04 });
            Assert.Equal(4, received.Count);
            string[] formats = { "REWARDED", "INTER", "BANNER", "MREC" };
            for (int i = 0; i < 4; i++)
            {
                JsonElement json = JsonDocument.Parse(received[i]).RootElement;
                Assert.Equal(formats[i], json.GetProperty("AdFormat").GetString());
                Assert.Equal(0.01 * (i + 1), json.GetProperty("Revenue").GetDouble(), 6);
            }
        }

        [Fact]
        public void MopubImpressionReachesTheCallbackOnce()
        {
            List<string> received = new List<string>();
            TenjinMopubIntegration.ListenForImpressions(received.Add);
            MoPubImpressionsHandler.RaiseImpression("{\"adunit_id\":\"m1\",\"publisher_revenue\":0.5}");
            Assert.Equal(new[] { "{\"adunit_id\":\"m1\",\"publisher_revenue\":0.5}" }, received);
        }
    }
}
