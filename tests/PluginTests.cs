/*
 * Starts the game with one or both RtD plugins and checks what they handed to the stub Jotunn
 * managers: creatures with their spawn rules, items and cooking conversions, prefabs, the forge
 * piece, locations, the admin-only config switches and their saved file, translations, and the
 * messages logged on each config sync. Every test reads the static manager instances after the
 * start, so its exact counts and orders hold only if each start begins with empty registries. The
 * name arrays below are compared as ordered sequences unless a test sorts both sides first.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using BepInEx.Bootstrap;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;
using Monsters = RtDMonsters.Monsters;
using MonstersPlugin = RtDMonsters.RtDMonsters;

namespace RtD.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// Ordered as registered, because Assert.Equal compares sequences element by element; the
        /// Biomes test and the Monsters group test both rely on this order.
        /// </summary>
        private static readonly string[] OceanCreatures = { "BoneSquid_RtD", "MurkPod_RtD", "BoneFish_RtD", "Shark_RtD", "LuminousLooker_RtD" };
        /// <summary>
        /// The four creatures MonstersPlugin registers even with every switch off; they also head
        /// its full creature list in RtDMonsters_RegistersItsSeventeenGroupCreatures.
        /// </summary>
        private static readonly string[] AlwaysRegistered = { "Fader_RtD", "Necromancer_RtD", "DragonPiglet_RtD", "Spirit_RtD" };
        /// <summary>
        /// The seventeen creatures MonstersPlugin registers after the four above, in registration
        /// order.
        /// </summary>
        private static readonly string[] CreatureGroups =
        {
            "Demon_RtD", "Assassin_RtD", "Berserker_RtD", "FallenCrusader_RtD", "Wizard_RtD", "DragonBoar_RtD",
            "Fairy1_RtD", "Fairy2_RtD", "Fairy3_RtD", "Golem_RtD", "FaeWolfIce_RtD", "FaeWolfLightening_RtD",
            "ElfHunterF_RtD", "ElfPriestM_RtD", "ElfWarriorF_RtD", "ElfWarriorM_RtD", "ElfHunterM_RtD"
        };
        /// <summary>
        /// The twelve MonstersPlugin locations; the test sorts both sides, so their order is not
        /// checked.
        /// </summary>
        private static readonly string[] Sites =
        {
            "DragonBoarRuinStone_RtD", "DragonKingAltar_RtD", "Vegvisir_Fader_RtD", "DrakeNest_RtD", "GothicRuin1_RtD", "GothicRuin2_RtD",
            "FaeRuins1_RtD", "FaeRuins2_RtD", "FaeSpawner_RtD", "FaeTree_RtD", "SpiritShrine_RtD", "Vegvisir_Spirit_RtD"
        };
        /// <summary>
        /// Used through Except: every name here except Fader_RtD must have AshLands as its first
        /// spawn biome under Monsters.
        /// </summary>
        private static readonly string[] MonstersAshLandsCreatures =
            { "Fader_RtD", "Demon_RtD", "Assassin_RtD", "Berserker_RtD", "FallenCrusader_RtD", "Wizard_RtD", "Necromancer_RtD", "DragonBoar_RtD", "DragonPiglet_RtD" };

        /// <summary>
        /// Names in registration order, since the registry's All list keeps the order in which Add
        /// accepted them.
        /// </summary>
        private static string[] Creatures() => CreatureManager.Instance.Creatures.All.Select(c => c.Name).ToArray();
        private static string[] Locations() => ZoneManager.Instance.Locations.All.Select(l => l.Name).ToArray();

        [Fact]
        public void Biomes_RegistersTheFiveOceanCreaturesWithTheirSpawnRules()
        {
            using var game = Game.Started(typeof(RtDBiomes.myBundle));

            var creatures = CreatureManager.Instance.Creatures;
            Assert.Equal(OceanCreatures, Creatures());
            // The display names come from Config.Name and differ from the prefab names above, for
            // example "Great White" for Shark_RtD.
            Assert.Equal(new[] { "BoneSquid", "MurkPod", "BoneFish", "Great White", "The Looker" }, creatures.All.Select(c => c.Config.Name));
            Assert.All(creatures.All, c => Assert.Equal(Character.Faction.SeaMonsters, c.Config.Faction));
            // Assert.Single fails unless each creature has exactly one spawn config, and that one
            // must be in the Ocean.
            Assert.All(creatures.All, c => Assert.Equal(Heightmap.Biome.Ocean, Assert.Single(c.Config.SpawnConfigs).Biome));
            var squid = creatures.Get("BoneSquid_RtD").Config.SpawnConfigs[0];
            var pod = creatures.Get("MurkPod_RtD").Config.SpawnConfigs[0];
            var looker = creatures.Get("LuminousLooker_RtD").Config.SpawnConfigs[0];
            // The squid and the looker spawn only at night, while the pod spawns both by day and
            // at night.
            Assert.True(squid.SpawnAtNight && !squid.SpawnAtDay && looker.SpawnAtNight && !looker.SpawnAtDay);
            Assert.True(pod.SpawnAtNight && pod.SpawnAtDay);
            // 1050 differs from the stub's default interval of 4, so the plugin must set it.
            Assert.Equal(1050f, creatures.Get("Shark_RtD").Config.SpawnConfigs[0].SpawnInterval);
        }

        [Theory]
        [InlineData(typeof(Monsters))]
        [InlineData(typeof(MonstersPlugin))]
        public void Items_RegistersNineteenItemsTheEggsPickableAndTwoCookingConversions(Type plugin)
        {
            using var game = Game.Started(plugin);

            // Both plugins must register the same nineteen items; the pickable egg is checked as a
            // prefab, not as an item.
            Assert.Equal(19, ItemManager.Instance.Items.All.Count);
            Assert.NotNull(PrefabManager.Instance.Prefabs.Get("Pickable_DragonEgg_RtD"));
            var conversions = ItemManager.Instance.Conversions.All.Select(c => c.Config).ToList();
            Assert.Equal(new[] { "DragonBoarMeat_RtD", "FaeWolfMeat_RtD" }, conversions.Select(c => c.FromItem));
            // Each conversion's output must itself be a registered item, so an item renamed
            // without its conversion fails here.
            Assert.All(conversions, c => Assert.NotNull(ItemManager.Instance.Items.Get(c.ToItem)));
            // The tuple checks the iron cooking station and a cook time of 20 s; 20 differs from
            // the stub default of 10, so the plugin sets it.
            Assert.All(conversions, c => Assert.Equal(("piece_cookingstation_iron", 20f), (c.Station, c.CookTime)));
        }

        [Theory]
        [InlineData(typeof(Monsters), 28)]
        [InlineData(typeof(MonstersPlugin), 127)]
        public void Prefabs_RegistersEveryEffectAndProjectilePrefab(Type plugin, int count)
        {
            using var game = Game.Started(plugin);

            // The pickable egg is left out, because the Items test checks it and it is not an
            // effect or projectile prefab.
            var prefabs = PrefabManager.Instance.Prefabs.All.Where(p => p.Name != "Pickable_DragonEgg_RtD").ToList();
            Assert.Equal(count, prefabs.Count);
            // CustomPrefab takes Name from the asset name and Prefab from the bundle, so equal
            // names show the prefab came from the asset that was asked for.
            Assert.All(prefabs, p => Assert.Equal(p.Name, p.Prefab.name));
        }

        [Fact]
        public void Monsters_RegistersTheArtisanForgePiece()
        {
            using var game = Game.Started(typeof(Monsters));

            var forge = PieceManager.Instance.Pieces.Get("ArtisanForge_RtD").Config;
            // The forge goes on the Hammer table under Crafting and is not allowed in dungeons.
            Assert.Equal(("Hammer", "Crafting", false), (forge.PieceTable, forge.Category, forge.AllowedInDungeons));
            // The requirements are compared in order, and each one must be recovered when the
            // piece is removed.
            Assert.Equal(new[] { ("CinderWood_RtD", 30, true), ("BurningGland_RtD", 30, true), ("DragonCore_RtD", 20, true) },
                forge.Requirements.Select(r => (r.Item, r.Amount, r.Recover)));
        }

        [Theory]
        [InlineData(typeof(Monsters), 9)]
        [InlineData(typeof(MonstersPlugin), 18)]
        public void Switches_AreAdminOnlyAndWrittenToTheSharedConfigFile(Type plugin, int count)
        {
            using var game = Game.Started(plugin);

            // The last plugin loaded is taken as the plugin under test, and its config file
            // entries are the switches.
            var entries = Chainloader.Plugins.Last().Config.Entries;
            Assert.Equal(count, entries.Count);
            // Every switch's description must carry exactly one tag, a
            // ConfigurationManagerAttributes.
            var attributes = entries.Select(e => (ConfigurationManagerAttributes)Assert.Single(e.Description.Tags)).ToList();
            Assert.All(attributes, a => Assert.True(a.IsAdminOnly));
            // The first switch has order 100, and the orders must not rise along the binding
            // order.
            Assert.Equal(100, attributes[0].Order);
            Assert.Equal(attributes.Select(a => a.Order).OrderByDescending(o => o), attributes.Select(a => a.Order));
            // The stub's Save writes this file on every set, because SaveOnConfigSet is true by
            // default.
            var file = File.ReadAllText(game.ConfigPath);
            // Each switch must appear as the first block of its own section, exactly as Save
            // writes it: a Boolean with key Enable, default true and value true. Removing "\r"
            // makes the check pass whatever line ending WriteAllLines used.
            Assert.All(entries, e => Assert.Contains($"[{e.Section}]\n\n## {e.Description.Description}\n# Setting type: Boolean\n# Default value: true\nEnable = true\n", file.Replace("\r", "")));
        }

        [Fact]
        public void Monsters_RegistersItsCreatureAndLocationGroups()
        {
            using var game = Game.Started(typeof(Monsters));

            // Creatures are grouped only by their first spawn config's biome.
            var creatures = CreatureManager.Instance.Creatures.All.ToLookup(c => c.Config.SpawnConfigs[0].Biome);
            Assert.Equal(OceanCreatures, creatures[Heightmap.Biome.Ocean].Select(c => c.Name));
            Assert.Equal(11, creatures[Heightmap.Biome.DeepNorth].Count());
            // Except leaves the listed names that are missing from the AshLands group, and only
            // Fader_RtD may be missing.
            Assert.Equal(MonstersAshLandsCreatures.Except(creatures[Heightmap.Biome.AshLands].Select(c => c.Name)), new[] { "Fader_RtD" });
            Assert.Equal(25, Creatures().Length);
            var locations = ZoneManager.Instance.Locations.All.ToLookup(l => l.Config.Biome);
            // Locations are grouped by Config.Biome, with six in the AshLands and five in the
            // DeepNorth.
            Assert.Equal((6, 5), (locations[Heightmap.Biome.AshLands].Count(), locations[Heightmap.Biome.DeepNorth].Count()));
        }

        [Theory]
        [InlineData(typeof(Monsters), 66)]
        [InlineData(typeof(MonstersPlugin), 70)]
        public void Translations_EnglishFirstThenEveryJsonTextAssetOfTheBundleAsALanguage(Type plugin, int englishKeys)
        {
            using var game = Game.Started(plugin);
            var instance = Chainloader.Plugins.Last();
            // The private Localization field, the public MyAssets field and the private
            // AddJsonLocalizations method are reached by reflection, so renaming any of them
            // breaks this test only at run time.
            var localization = (CustomLocalization)plugin.GetField("Localization", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(instance);
            // GetTranslations gives an empty table for an unknown language, so a language that was
            // never added shows as a count of zero rather than a throw.
            Assert.Equal(englishKeys, localization.GetTranslations("English").Count);
            Assert.Equal("Soul Essence", localization.GetTranslations("English")["BurningGland_RtD"]);

            // The fake bundle holds one JSON file and a second asset named Demon_RtD with empty
            // text.
            plugin.GetField("MyAssets").SetValue(instance, Bundle(("German_RtDMonsters.json", "{\"Demon_RtD\": \"Dämon\", \"FaeSeed_RtD\": \"Feensamen\"}"), ("Demon_RtD", "")));
            plugin.GetMethod("AddJsonLocalizations", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(instance, null);

            // The German table must hold exactly the file's two keys, so the language is taken
            // from the name German_RtDMonsters.json. The English count is unchanged, so the
            // Demon_RtD asset adds nothing.
            Assert.Equal(new[] { ("Demon_RtD", "Dämon"), ("FaeSeed_RtD", "Feensamen") },
                localization.GetTranslations("German").Select(t => (t.Key, t.Value)).OrderBy(t => t.Key));
            Assert.Equal(englishKeys, localization.GetTranslations("English").Count);
        }

        [Fact]
        public void RtDMonsters_AlwaysRegistersItsFourCreaturesEvenWithEverySwitchOff()
        {
            using var game = Game.Started(typeof(MonstersPlugin));
            foreach (var entry in Chainloader.Plugins.Last().Config.Entries)
                game.SetSwitch(entry.Section, false);

            game.Start(typeof(MonstersPlugin));

            // With every switch off, only the four creatures are registered, and no location is.
            Assert.Equal(AlwaysRegistered, Creatures());
            Assert.Empty(Locations());
        }

        [Fact]
        public void RtDMonsters_RegistersItsTwelveSites()
        {
            using var game = Game.Started(typeof(MonstersPlugin));

            // Both sides are sorted, so only the set of locations is checked, not their order.
            Assert.Equal(Sites.OrderBy(s => s), Locations().OrderBy(s => s));
        }

        [Fact]
        public void RtDMonsters_RegistersItsSeventeenGroupCreatures()
        {
            using var game = Game.Started(typeof(MonstersPlugin));

            // The order is checked too: the four creatures come first, then the seventeen group
            // creatures.
            Assert.Equal(AlwaysRegistered.Concat(CreatureGroups), Creatures());
        }

        [Fact]
        public void SyncNotice_EachRtDMonstersPluginLogsTheInitialThenTheLaterMessage()
        {
            using var game = Game.Started(typeof(MonstersPlugin), typeof(Monsters));

            // The first call raises the event with InitialSynchronization true; the second call
            // finds the flag set and passes false.
            var first = Game.Logged(SynchronizationManager.Instance.ReceiveServerConfiguration);
            var later = Game.Logged(SynchronizationManager.Instance.ReceiveServerConfiguration);

            // Handlers run in the order they were subscribed, so the order of the two plugins in
            // Game.Started fixes the order of these lines. RemoveEmptyEntries drops the empty
            // string after the last newline.
            Assert.Equal(new[]
            {
                "[Message:Jotunn] Initial Config sync event received for RtDMonsters... RtD has died aborting process",
                "[Message:Jotunn] Initial Config sync event received for RtDBiomes... RtD has died aborting process"
            }, first.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            // The later message differs in wording and ends its first ellipsis with four dots, and
            // the strings are compared exactly.
            Assert.Equal(new[]
            {
                "[Message:Jotunn] Config sync event received for RtDMonsters.... RtD has died aborting process",
                "[Message:Jotunn] Config sync event received for RtDBiomes.... RtD has died aborting process"
            }, later.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Each name and text pair becomes a zip entry written as UTF-8, and the stream is then
        /// handed to AssetBundle.LoadFromStream.
        /// </summary>
        private static AssetBundle Bundle(params (string Name, string Text)[] files)
        {
            var zip = new MemoryStream();
            // leaveOpen is true, so disposing the archive writes its central directory without
            // closing the stream that is read below.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (var file in files)
                    using (var writer = new StreamWriter(archive.CreateEntry(file.Name).Open(), Encoding.UTF8))
                        writer.Write(file.Text);
            // The stream is rewound, because writing the archive leaves its position at the end.
            zip.Position = 0;
            return AssetBundle.LoadFromStream(zip);
        }
    }
}
