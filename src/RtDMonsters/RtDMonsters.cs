/*
 * Registers creatures, items, cooking conversions, effect and attack prefabs, world locations and
 * translations with the Jotunn managers, all taken from one asset bundle embedded in this
 * assembly. Awake runs everything once, in a fixed order. It loads the bundle into the static
 * MyAssets, which every later step reads. It then adds items and prefabs, binds the config
 * entries, adds translations and the creatures that are always present, and finally adds each
 * location or creature group whose Enable entry is true. Apart from the two translation methods,
 * each step catches its own exceptions and logs a warning, so a failure skips only the rest of
 * that step.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using Jotunn.Utils;
using System.Collections.Generic;
using UnityEngine;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Configs;
using Jotunn;
using BepInEx.Configuration;
using System.Reflection;
using System;
using BepInEx.Bootstrap;

namespace RtDMonsters
{
    /// <summary>
    /// BepInEx loads this plugin only when Jotunn is present, because it is a hard dependency.
    /// Jotunn's network check makes every client and the server run this mod. With Minor
    /// strictness, the major and minor parts of PluginVersion must match on both sides.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    [BepInDependency(Jotunn.Main.ModGuid, BepInDependency.DependencyFlags.HardDependency)]
    public class RtDMonsters : BaseUnityPlugin
    {
        /// <summary>
        /// BepInEx identifies the plugin by this GUID and names its config file after it. Changing
        /// it starts a fresh config file with every Enable entry back at true, and any plugin that
        /// depends on this GUID will no longer find it.
        /// </summary>
        public const string PluginGUID = "Dorlelor.RtDMonsters";
        public const string PluginName = "RtDMonsters";
        /// <summary>
        /// Compared across the network under Minor strictness: 1.4.0 against 1.4.3 passes because
        /// 1.4 matches on both sides, while 1.4.0 against 1.5.0 is rejected.
        /// </summary>
        public const string PluginVersion = "1.4.0";

        /// <summary>
        /// Static handle to this plugin's logger, set as the first step of Awake and null until
        /// then. The methods of this class log through the instance Logger property instead.
        /// </summary>
        internal static ManualLogSource Log;

        /// <summary>
        /// Shared bundle that every LoadAsset, LoadAllAssets and CustomPrefab call in this class
        /// reads. Only LoadBundle assigns it. If that call throws, the field stays unassigned and
        /// each later step fails on its first use of it; the steps with a catch log a warning and
        /// carry on.
        /// </summary>
        public static AssetBundle MyAssets;
        /// <summary>
        /// Per-feature switches, one for each location or creature group, bound in CreateConfigs.
        /// Each is null until that call assigns it. Awake reads each Value once to decide whether
        /// the matching method runs.
        /// </summary>
        public ConfigEntry<bool> DragonBoarStoneEnable;
        public ConfigEntry<bool> DragonKingAltarEnable;
        public ConfigEntry<bool> DrakeNestEnable;
        public ConfigEntry<bool> GothicRuinsEnable;
        public ConfigEntry<bool> FaeRuinsEnable;
        public ConfigEntry<bool> FaeSpawnerEnable;
        public ConfigEntry<bool> SpiritShrineEnable;
        public ConfigEntry<bool> FaeTreeEnable;
        public ConfigEntry<bool> DemonEnable;
        public ConfigEntry<bool> AssassinEnable;
        public ConfigEntry<bool> BerserkerEnable;
        public ConfigEntry<bool> FallenCrusaderEnable;
        public ConfigEntry<bool> WizardEnable;
        public ConfigEntry<bool> DragonBoarEnable;
        public ConfigEntry<bool> FairiesEnable;
        public ConfigEntry<bool> GolemEnable;
        public ConfigEntry<bool> FaeWolfsEnable;
        public ConfigEntry<bool> ElfsEnable;
        /// <summary>
        /// Jotunn's localization object, fetched in AddlocalizationsEnglish and reused by
        /// AddJsonLocalizations so that the English table and the JSON files land in the same
        /// instance.
        /// </summary>
        private CustomLocalization Localization;

        /// <summary>
        /// Unity calls this once when the plugin component starts. The bundle must be loaded before
        /// anything reads it, and the config entries must be bound before the gates further down
        /// dereference them. Every registration in this class happens inside this single call.
        /// </summary>
        private void Awake()
        {
            // Publishes the logger statically before any other step, so anything that logs through
            // Log works from here on.
            Log = Logger;
            // Has to come first, because every following step loads assets or prefabs from
            // MyAssets.
            LoadBundle();
            // Items and the two cooking conversions are added whatever the Enable entries say, so
            // they exist even when the related creatures or locations are switched off.
            AddItems();
            // Effect, ragdoll, projectile and attack prefabs are also added unconditionally, for
            // every creature group whether or not that group is enabled.
            RegisterPrefabs();
            // Binds the Enable entries. The gates below call Value on each of them, so this call
            // has to stay ahead of them.
            CreateConfigs();
            // This assigns the Localization field that AddJsonLocalizations uses, so it has to run
            // before AddJsonLocalizations.
            AddlocalizationsEnglish();
            // These two calls add creatures that no config entry can turn off: Fader, Necromancer
            // and DragonPiglet here, and Spirit in the next call. All four have SpawnChance 0 in
            // their spawn settings.
            AddAshLandsMonsters();
            AddDeepNorthCreatures();
            // Runs after the English table has set the Localization field. It has no exception
            // handler, so if it throws (for example with MyAssets unassigned), Awake stops here
            // and none of the gated registrations below happen.
            AddJsonLocalizations();

            // Location gates. Each Enable entry controls only its own method. For example, turning
            // off DragonBoarEnable still leaves the Dragon Boar Stone location registered, and the
            // reverse also holds.
            if (DragonBoarStoneEnable.Value)
            {
                DragonBoarStone();
            }
            if (DragonKingAltarEnable.Value)
            {
                // One switch covers two locations, because DragonKingAltar registers both the
                // altar and an Ashlands Vegvisir.
                DragonKingAltar();
            }
            if (DrakeNestEnable.Value)
            {
                // The entry read here is bound under the section named "Wizard Nest", although it
                // gates DrakeNest.
                DrakeNest();
            }

            if (GothicRuinsEnable.Value)
            {
                GothicRuins();
            }
            if (FaeRuinsEnable.Value)
            {
                FaeRuins();
            }
            if (FaeSpawnerEnable.Value)
            {
                FaeSpawner();
            }
            if (FaeTreeEnable.Value)
            {
                FaeTree();
            }
            if (SpiritShrineEnable.Value)
            {
                // Like the altar gate, this adds two locations: the shrine and a DeepNorth
                // Vegvisir.
                SpiritShrine();
            }

            // Creature gates, in the same pattern. A disabled group's creatures are never passed
            // to CreatureManager, while their items and attack prefabs, added earlier, stay
            // registered.
            if (DemonEnable.Value)
            {
                Demon();
            }
            if (AssassinEnable.Value)
            {
                Assassin();
            }
            if (BerserkerEnable.Value)
            {
                Berserker();
            }
            if (FallenCrusaderEnable.Value)
            {
                // FallenCrusader, Assassin and Wizard register one creature each. DragonBoars does
                // the same, while Fairies, FaeWolfs and Elfs register several prefabs under a
                // single switch.
                FallenCrusader();
            }
            if (WizardEnable.Value)
            {
                Wizard();
            }
            if (DragonBoarEnable.Value)
            {
                DragonBoars();
            }
            if (FairiesEnable.Value)
            {
                Fairies();
            }
            if (GolemEnable.Value)
            {
                Golem();
            }
            if (FaeWolfsEnable.Value)
            {
                FaeWolfs();
            }
            if (ElfsEnable.Value)
            {
                // Elfs registers five elf prefabs under this one switch.
                Elfs();
            }

        }
        
        /// <summary>
        /// Reads the embedded resource named monsterproject from this assembly through Jotunn's
        /// AssetUtils.
        /// </summary>
        private void LoadBundle()
        {
            // Load asset bundle from embedded resources
            try
            {
                MyAssets = AssetUtils.LoadAssetBundleFromResources("monsterproject", Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. Awake then continues with MyAssets
                // unassigned, and each later step fails when it first uses it.
                Logger.LogWarning($"Exception caught while loading bundle: {ex}");
            }
        }
               
        /// <summary>
        /// Binds one boolean Enable entry per feature, each defaulting to true. The section string
        /// together with the key Enable identifies an entry in the config file. If a section is
        /// renamed, including ones spelled as written here such as "Asassin" and "Goelm", BepInEx
        /// treats it as a new entry at its default and leaves the old stored value unused.
        /// </summary>
        public void CreateConfigs()
        {
            try
            {
                // With this set, every assignment to an entry's Value writes the config file
                // straight away instead of waiting for an explicit save.
                Config.SaveOnConfigSet = true;
                // IsAdminOnly marks the entry for Jotunn's server sync, so the server's value is
                // pushed to clients and only admins may change it in game. Order sorts entries in
                // the configuration manager with higher values listed first, from 100 here down to
                // 20 for the last two entries.
                DragonBoarStoneEnable = Config.Bind("Dragon Boar Stone", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Dragon Boar Stone (Spawns Tameable Dragon Boars)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                // This entry gates both locations added by DragonKingAltar, the altar and the
                // Ashlands Vegvisir.
                DragonKingAltarEnable = Config.Bind("Necromancer & DragonKing Altar", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Necromancer & DragonKing Altar (Required for RtDItems)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 95 }));
                DrakeNestEnable = Config.Bind("Wizard Nest", "Enable", true, new ConfigDescription("Enable or Disable the Ashlands charred DrakeNest (Required to summon AshLands Boss.)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 90 }));
                GothicRuinsEnable = Config.Bind("Gothic Ruins", "Enable", true, new ConfigDescription("Enable or Disable the Ashlands Gothic Ruins (Required to summon AshLands Boss.)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 85 }));
                FaeRuinsEnable = Config.Bind("Fae Ruins", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Ruins (Spawns Tameable Elfs)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 80 }));
                FaeSpawnerEnable = Config.Bind("Fae Nest", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Fae Nests (Spawns Tameable Fae Wolfs)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 75 }));
                FaeTreeEnable = Config.Bind("Fae Tree", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Fae Tree (Spawns Fairies)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 70 }));
                // This entry gates both locations added by SpiritShrine, the shrine and the
                // DeepNorth Vegvisir.
                SpiritShrineEnable = Config.Bind("Spirit Shrine", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Spirit Shrine (Boss Altar: Required to unlock special items)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 65 }));

                DemonEnable = Config.Bind("Demon", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Demon (Boss Altar: Required to unlock special items)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 60 }));
                // The section string is used exactly as written. Correcting its spelling would
                // move the setting to a new entry that defaults to true.
                AssassinEnable = Config.Bind("Asassin", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Assassin", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 55 }));
                BerserkerEnable = Config.Bind("Flesh Eater", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Eater of Flesh", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 50 }));
                FallenCrusaderEnable = Config.Bind("Fallen Crusader", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Fallen Crusader", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 45 }));
                WizardEnable = Config.Bind("Wizard", "Enable", true, new ConfigDescription("Enable or Disable the AshLands Wizard", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 40 }));
                DragonBoarEnable = Config.Bind("DragonBoar", "Enable", true, new ConfigDescription("Enable or Disable the AshLands DragonBoars (Tameable)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 35 }));

                FairiesEnable = Config.Bind("Fairies", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Fairies (3 variants.)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 30 }));
                // Same rule as the Assassin entry: the section "Goelm" is the stored key, and
                // renaming it resets the setting.
                GolemEnable = Config.Bind("Goelm", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Golem (What's taters precious?!)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 25 }));
                FaeWolfsEnable = Config.Bind("Fae Wolfs", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Fae Wolf (2 Variants. Tameable)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 20 }));
                // ElfsEnable shares Order 20 with FaeWolfsEnable, so these two values alone do not
                // decide which of the two is listed first.
                ElfsEnable = Config.Bind("Elves", "Enable", true, new ConfigDescription("Enable or Disable the DeepNorth Elves (4 Variants. Tameable)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 20 }));



                // Subscribes a handler to Jotunn's config sync event. Both branches only log a
                // message. Nothing here re-reads the Enable entries, so synced values do not
                // change what Awake has already registered in this session.
                SynchronizationManager.OnConfigurationSynchronized += (obj, attr) =>
                {
                    // InitialSynchronization is true for the first sync received from the server
                    // and false for later pushes. Only the log text differs between the two cases.
                    if (attr.InitialSynchronization)
                    {
                        Jotunn.Logger.LogMessage("Initial Config sync event received for RtDMonsters... RtD has died aborting process");
                    }
                    else
                    {
                        Jotunn.Logger.LogMessage("Config sync event received for RtDMonsters.... RtD has died aborting process");
                    }
                };
            }
            catch (Exception ex)
            {
                // A throw part way through leaves the fields after it null. Awake has no catch, so
                // it would then fail when it reads the first unbound entry's Value.
                Logger.LogWarning($"Exception caught while adding configuration values: {ex}");
            }
        }
        /// <summary>
        /// Places a Dragon Boar Stone in Ashlands. BiomeArea.Edge limits candidate zones to biome
        /// borders. Altitude must lie between 1 and 500. Terrain height may vary by at most 3
        /// across the 3-unit ExteriorRadius, and two stones must be at least 50 apart. Quantity 125
        /// is how many placements the generator attempts, and fewer appear if too few spots
        /// qualify.
        /// </summary>
        private void DragonBoarStone()
        {

            try
            {
                // Get the Assets
                var MyLocation = MyAssets.LoadAsset<GameObject>("DragonBoarRuinStone_RtD");
                // AnyBiomeOf builds a biome mask from the biomes it is given, which here is
                // Ashlands alone. ClearArea removes vegetation inside the footprint, and
                // SlopeRotation tilts the location to follow the ground. Both forest thresholds, 1
                // and 99, are set on this config.
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Edge,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 3,
                    Quantity = 125,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 50f,
                    ClearArea = true,
                    SlopeRotation = true
                };
                // The true argument tells Jotunn to replace mock references inside the prefab with
                // the game's real assets before the location is used.
                var DragonBoarStonelocation = new CustomLocation(MyLocation,true, LocationConfig);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(DragonBoarStonelocation);





            }
            catch (Exception ex)
            {
                // Every location and creature method logs this same warning text. The stack trace
                // in the logged exception is what tells them apart.
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }


        /// <summary>
        /// Registers two Ashlands locations inside one try: the altar and a Vegvisir. If loading or
        /// registering the altar throws, the Vegvisir is skipped as well.
        /// </summary>
        private void DragonKingAltar()
        {

            try
            {
                // Get the Assets
                var AshLandsAltarLocation = MyAssets.LoadAsset<GameObject>("DragonKingAltar_RtD");
                // Median keeps the altar in the interior of Ashlands zones rather than on borders.
                // Only 6 placements are attempted, with at least 256 between altars. Priotized
                // puts it among the locations the generator places before the rest. ExteriorRadius
                // 35 is the largest footprint in this file.
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Median,
                    MinAltitude = 25f,
                    MaxAltitude = 500f,
                    Quantity = 6,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256,
                    ExteriorRadius = 35,
                    ClearArea = true,
                    Priotized = true
                };
                // Registered with mock-reference fixing, like every location in this class.
                var DragonKingaltar = new CustomLocation(AshLandsAltarLocation, true,  LocationConfig);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(DragonKingaltar);

                // The Vegvisir uses the altar's biome area and spacing, but 12 placements are
                // attempted with a 20-unit footprint and slope-following rotation. Its display
                // text comes from the Vegvisir_Fader tokens in the English table.
                var VegvisirLocation = MyAssets.LoadAsset<GameObject>("Vegvisir_Fader_RtD");
                var LocationConfig1 = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Median,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 20,
                    Quantity = 12,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256f,
                    ClearArea = true,
                    SlopeRotation = true
                };
                // A separate config object is used for the Vegvisir, so editing the altar's
                // settings does not affect it.
                var VegvisirLocation1 = new CustomLocation(VegvisirLocation, true, LocationConfig1);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(VegvisirLocation1);


            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }

        /// <summary>
        /// Adds the charred nest in interior Ashlands zones. Quantity 150 is only an upper bound:
        /// the 256 spacing between nests and the 3-unit terrain limit over a 5-unit radius decide
        /// how many actually fit.
        /// </summary>
        private void DrakeNest()
        {
            try
            {
                // Get the Assets
                var MyLocation = MyAssets.LoadAsset<GameObject>("DrakeNest_RtD");
                // No SlopeRotation is set here, unlike the stone and the ruins, so the nest keeps
                // the default orientation handling.
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Median,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    Quantity = 150,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256f,
                    ExteriorRadius = 5,
                    ClearArea = true
                };
                var DrakeNestlocation = new CustomLocation(MyLocation,true, LocationConfig);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(DrakeNestlocation);


            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }

        /// <summary>
        /// Adds two ruin variants with identical settings, each attempted 100 times anywhere in
        /// Ashlands because BiomeArea is Everything. Both share one try, so a failure on the first
        /// variant skips the second.
        /// </summary>
        private void GothicRuins()
        {
            try
            {
                // Get the Assets
                var ruinsLocation = MyAssets.LoadAsset<GameObject>("GothicRuin1_RtD");
                // Ruins use a 20-unit footprint with at most 3 units of height variation inside
                // it, and at least 256 between similar locations.
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 20,
                    Quantity = 100,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256f,
                    ClearArea = true,
                    SlopeRotation = true
                };
                var ruinslocation = new CustomLocation(ruinsLocation,true, LocationConfig);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(ruinslocation);

                // The second variant repeats the first variant's values in its own config object,
                // so changing one does not change the other.
                var ruinsLocation2 = MyAssets.LoadAsset<GameObject>("GothicRuin2_RtD");
                var LocationConfig2 = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 20,
                    Quantity = 100,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256f,
                    ClearArea = true,
                    SlopeRotation = true
                };
                var ruinslocation2 = new CustomLocation(ruinsLocation2,true, LocationConfig2);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(ruinslocation2);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Adds two DeepNorth ruin variants. The first is prioritised, has a 24-unit footprint and
        /// sets no spacing. The second allows 120 placements 60 apart and sets no terrain or forest
        /// limits, so those keep LocationConfig's own defaults.
        /// </summary>
        private void FaeRuins()
        {
            try
            {
                // Get the Assets
                var MyLocation = MyAssets.LoadAsset<GameObject>("FaeRuins1_RtD");
                // Altitude starts at 5 for the DeepNorth locations here, except the Fae Tree at 3
                // and the shrine at 25.
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 85,
                    ExteriorRadius = 24,
                    MaxTerrainDelta = 3f,
                    ClearArea = true,
                    Priotized = true
                };
                var FaeRuinslocation = new CustomLocation(MyLocation,true, LocationConfig);
                
                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(FaeRuinslocation);


                var MyLocation2 = MyAssets.LoadAsset<GameObject>("FaeRuins2_RtD");
                // Unlike the first variant, this config is not prioritised and has no
                // MaxTerrainDelta, so uneven ground is limited only by the default.
                var LocationConfig2 = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 120,
                    ExteriorRadius = 15,
                    MinDistanceFromSimilar = 60f,
                    ClearArea = true
                };
                var FaeRuinslocation2 = new CustomLocation(MyLocation2,true, LocationConfig2);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(FaeRuinslocation2);

            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Adds the Fae nest anywhere in DeepNorth, with 150 attempts and a 10-unit footprint.
        /// Terrain, forest and spacing limits are left at their defaults.
        /// </summary>
        private void FaeSpawner()
        {
            try
            {
                // Get the Assets
                var MyLocation = MyAssets.LoadAsset<GameObject>("FaeSpawner_RtD");
                // Without MinDistanceFromSimilar, nests are not held apart by this config, so the
                // count reached depends on the 150 attempts and the default spacing.
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 150,
                    ExteriorRadius = 10,
                    ClearArea = true
                };
                var FaeSpawnerlocation = new CustomLocation(MyLocation,true, LocationConfig);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(FaeSpawnerlocation);


            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Adds the shrine and then a DeepNorth Vegvisir. The shrine is prioritised, allows only 6
        /// placements and needs altitude of at least 25 with at most 2 units of variation over a
        /// 15-unit radius. Both share one try, so a failure on the shrine skips the Vegvisir.
        /// </summary>
        private void SpiritShrine()
        {
            try
            {
                // Get the Assets
                var MyLocation = MyAssets.LoadAsset<GameObject>("SpiritShrine_RtD");
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 25f,
                    MaxAltitude = 500f,
                    Quantity = 6,
                    MaxTerrainDelta = 2f,
                    ExteriorRadius = 15,
                    ClearArea = true,
                    Priotized = true
                };
                var SpiritShrinelocation = new CustomLocation(MyLocation,true, LocationConfig);
                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(SpiritShrinelocation);

                var VegvisirLocation = MyAssets.LoadAsset<GameObject>("Vegvisir_Spirit_RtD");
                // This Vegvisir config sets no spacing or terrain limit, unlike the Ashlands one
                // in DragonKingAltar, and uses a 5-unit footprint.
                var LocationConfig1 = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 12,
                    ExteriorRadius = 5,
                    ClearArea = true
                };
                var VegvisirLocation1 = new CustomLocation(VegvisirLocation, true, LocationConfig1);

                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(VegvisirLocation1);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Adds the Fae Tree, the most numerous location here with 400 attempts. Trees are kept at
        /// least 50 apart, on ground with at most 2 units of height variation over a 10-unit
        /// radius.
        /// </summary>
        private void FaeTree()
        {
            try
            {
                // Get the Assets
                var MyLocation = MyAssets.LoadAsset<GameObject>("FaeTree_RtD");
                var LocationConfig = new LocationConfig()
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 3f,
                    MaxAltitude = 500f,
                    Quantity = 400,
                    MaxTerrainDelta = 2f,
                    MinDistanceFromSimilar = 50f,
                    ExteriorRadius = 10,
                    ClearArea = true
                };
                var Faetreelocation = new CustomLocation(MyLocation,true, LocationConfig);
                // Register to ZoneManager
                ZoneManager.Instance.AddCustomLocation(Faetreelocation);
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Registers the three Ashlands creatures that no config entry controls. Each
        /// CreatureConfig sets a faction, turns on cumulative level effects and adds one
        /// SpawnConfig. SpawnChance 0 means the random spawn roll never succeeds, so these
        /// creatures do not appear through the world spawner.
        /// </summary>
        private void AddAshLandsMonsters()
        {
            try
            {
                // Fader's SpawnConfig sets no Biome, MaxSpawned, MaxLevel or SpawnInterval, so
                // those keep SpawnConfig's defaults.
                var Fader = MyAssets.LoadAsset<GameObject>("Fader_RtD");
                var faderCreature = new CreatureConfig();
                // Boss faction. UseCumulativeLevelEffects asks Jotunn to keep the level effects of
                // lower levels active as the level rises, rather than showing only the current
                // one.
                faderCreature.Faction = Character.Faction.Boss;
                faderCreature.UseCumulativeLevelEffects = true;
                faderCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 60f,
                    SpawnChance = 0f,
                    SpawnAtNight = true,
                    SpawnAtDay = true
                });
                // CustomCreature with true fixes mock references in the prefab before
                // CreatureManager adds it, the same as for every creature in this class.
                CreatureManager.Instance.AddCreature(new CustomCreature(Fader, true, faderCreature));

                var Necromancer = MyAssets.LoadAsset<GameObject>("Necromancer_RtD");
                var NecromancerCreature = new CreatureConfig();
                NecromancerCreature.Faction = Character.Faction.Boss;
                NecromancerCreature.UseCumulativeLevelEffects = true;
                // The Necromancer is tied to Ashlands with at most one nearby and levels up to 5.
                // With SpawnChance 0, these limits only matter if the chance is raised.
                NecromancerCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnAtNight = true,
                    SpawnChance = 0f,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Necromancer, true, NecromancerCreature));

                var DragonPiglet = MyAssets.LoadAsset<GameObject>("DragonPiglet_RtD");
                var DragonPigletCreature = new CreatureConfig();
                DragonPigletCreature.Faction = Character.Faction.Demon;
                DragonPigletCreature.UseCumulativeLevelEffects = true;
                // SpawnInterval 1650 is the number of seconds between spawn checks. With a 0
                // chance, no check ever spawns a piglet.
                DragonPigletCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 1650f,
                    SpawnChance = 0f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(DragonPiglet, true, DragonPigletCreature));
            }
            catch (Exception ex)
            {
                // The warning text says custom location even though this method adds creatures.
                // Use the logged stack trace to find the failing call.
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Demon spawn rule: every 900 seconds the Ashlands spawner rolls an 8 percent chance, with
        /// at most one Demon nearby and levels up to 5. On average that is one success in 12.5
        /// checks, about 11,250 seconds of eligible play.
        /// </summary>
        private void Demon()
        {
            try
            {
                var Demon = MyAssets.LoadAsset<GameObject>("Demon_RtD");
                var DemonCreature = new CreatureConfig();
                // The Ashlands creatures registered by the gated methods all use the Demon
                // faction.
                DemonCreature.Faction = Character.Faction.Demon;
                DemonCreature.UseCumulativeLevelEffects = true;
                DemonCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 900f,
                    SpawnChance = 8f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Demon, true, DemonCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// No SpawnInterval is set, so the check period is SpawnConfig's default, and each check
        /// has a 5 percent chance. Fallen Crusader and Wizard below use the same pattern.
        /// </summary>
        private void Assassin()
        {
            try
            {
                var Assassin = MyAssets.LoadAsset<GameObject>("Assassin_RtD");
                var AssassinCreature = new CreatureConfig();
                AssassinCreature.Faction = Character.Faction.Demon;
                AssassinCreature.UseCumulativeLevelEffects = true;
                AssassinCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Assassin, true, AssassinCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Checks every 650 seconds at 5 percent, which is one success per 20 checks on average,
        /// about 13,000 seconds.
        /// </summary>
        private void Berserker()
        {
            try
            {
                var Berserker = MyAssets.LoadAsset<GameObject>("Berserker_RtD");
                var BerserkerCreature = new CreatureConfig();
                BerserkerCreature.Faction = Character.Faction.Demon;
                BerserkerCreature.UseCumulativeLevelEffects = true;
                BerserkerCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands

                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Berserker, true, BerserkerCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Same spawn settings as the Assassin and Wizard: default interval, 5 percent chance, one
        /// at a time, Ashlands only, levels up to 5.
        /// </summary>
        private void FallenCrusader()
        {
            try
            {
                var FallenCrusader = MyAssets.LoadAsset<GameObject>("FallenCrusader_RtD");
                var FallenCrusaderCreature = new CreatureConfig();
                FallenCrusaderCreature.Faction = Character.Faction.Demon;
                FallenCrusaderCreature.UseCumulativeLevelEffects = true;
                FallenCrusaderCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands

                });
                CreatureManager.Instance.AddCreature(new CustomCreature(FallenCrusader, true, FallenCrusaderCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Third creature with the default-interval, 5 percent Ashlands rule.
        /// </summary>
        private void Wizard()
        {
            try
            {
                var Wizard = MyAssets.LoadAsset<GameObject>("Wizard_RtD");
                var WizardCreature = new CreatureConfig();
                WizardCreature.Faction = Character.Faction.Demon;
                WizardCreature.UseCumulativeLevelEffects = true;
                WizardCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands

                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Wizard, true, WizardCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Checks every 450 seconds at 5 percent. This is the shortest interval set in this file
        /// and gives about one success per 9,000 seconds.
        /// </summary>
        private void DragonBoars()
        {
            try
            {
                var DragonBoar = MyAssets.LoadAsset<GameObject>("DragonBoar_RtD");
                var DragonBoarCreature = new CreatureConfig();
                DragonBoarCreature.Faction = Character.Faction.Demon;
                DragonBoarCreature.UseCumulativeLevelEffects = true;
                DragonBoarCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 450f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(DragonBoar, true, DragonBoarCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Three fairy variants with identical rules: DeepNorth, 1 percent every 1250 seconds, one
        /// at a time. SpawnAtDay and SpawnAtNight are not set, so both keep SpawnConfig's defaults.
        /// The expected wait per variant is 100 checks, about 125,000 seconds.
        /// </summary>
        private void Fairies()
        {
            try
            {
                var Fairy1 = MyAssets.LoadAsset<GameObject>("Fairy1_RtD");
                var Fairy1Creature = new CreatureConfig();
                // The DeepNorth creatures registered by the gated methods use MountainMonsters,
                // except the Golem, which uses Boss.
                Fairy1Creature.Faction = Character.Faction.MountainMonsters;
                Fairy1Creature.UseCumulativeLevelEffects = true;
                Fairy1Creature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 1250f,
                    SpawnChance = 1f,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Fairy1, true, Fairy1Creature));

                // Each variant has its own CreatureConfig and SpawnConfig, so editing one
                // variant's numbers leaves the others alone.
                var Fairy2 = MyAssets.LoadAsset<GameObject>("Fairy2_RtD");
                var Fairy2Creature = new CreatureConfig();
                Fairy2Creature.Faction = Character.Faction.MountainMonsters;
                Fairy2Creature.UseCumulativeLevelEffects = true;
                Fairy2Creature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 1250f,
                    SpawnChance = 1f,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Fairy2, true, Fairy2Creature));

                var Fairy3 = MyAssets.LoadAsset<GameObject>("Fairy3_RtD");
                var Fairy3Creature = new CreatureConfig();
                Fairy3Creature.Faction = Character.Faction.MountainMonsters;
                Fairy3Creature.UseCumulativeLevelEffects = true;
                Fairy3Creature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 1250f,
                    SpawnChance = 1f,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Fairy3, true, Fairy3Creature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Boss-faction DeepNorth creature using the Demon's numbers: 8 percent every 900 seconds,
        /// one at a time, levels up to 5.
        /// </summary>
        private void Golem()
        {
            try
            {
                var Golem = MyAssets.LoadAsset<GameObject>("Golem_RtD");
                var GolemCreature = new CreatureConfig();
                GolemCreature.Faction = Character.Faction.Boss;
                GolemCreature.UseCumulativeLevelEffects = true;
                GolemCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 900f,
                    SpawnChance = 8f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Golem, true, GolemCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Two wolf variants, each with its own rule of 5 percent every 650 seconds in DeepNorth.
        /// They share one try, so a failure on the ice variant skips the lightning variant.
        /// </summary>
        private void FaeWolfs()
        {
            try
            {
                var FaeWolfIce = MyAssets.LoadAsset<GameObject>("FaeWolfIce_RtD");
                var FaeWolfIceCreature = new CreatureConfig();
                FaeWolfIceCreature.Faction = Character.Faction.MountainMonsters;
                FaeWolfIceCreature.UseCumulativeLevelEffects = true;
                FaeWolfIceCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(FaeWolfIce, true, FaeWolfIceCreature));

                var FaeWolfLightening = MyAssets.LoadAsset<GameObject>("FaeWolfLightening_RtD");
                var FaeWolfLighteningCreature = new CreatureConfig();
                FaeWolfLighteningCreature.Faction = Character.Faction.MountainMonsters;
                FaeWolfLighteningCreature.UseCumulativeLevelEffects = true;
                FaeWolfLighteningCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(FaeWolfLightening, true, FaeWolfLighteningCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Registers five elf prefabs, each with the wolves' rule: 5 percent every 650 seconds in
        /// DeepNorth, one at a time, levels up to 5. All five share one try, so an exception on any
        /// of them skips the ones after it.
        /// </summary>
        private void Elfs()
        {
            try
            {
                var ElfHunterF = MyAssets.LoadAsset<GameObject>("ElfHunterF_RtD");
                var ElfHunterFCreature = new CreatureConfig();
                ElfHunterFCreature.Faction = Character.Faction.MountainMonsters;
                ElfHunterFCreature.UseCumulativeLevelEffects = true;
                ElfHunterFCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfHunterF, true, ElfHunterFCreature));

                var ElfPriestM = MyAssets.LoadAsset<GameObject>("ElfPriestM_RtD");
                var ElfPriestMCreature = new CreatureConfig();
                ElfPriestMCreature.Faction = Character.Faction.MountainMonsters;
                ElfPriestMCreature.UseCumulativeLevelEffects = true;
                ElfPriestMCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfPriestM, true, ElfPriestMCreature));

                var ElfWarriorF = MyAssets.LoadAsset<GameObject>("ElfWarriorF_RtD");
                var ElfWarriorFCreature = new CreatureConfig();
                ElfWarriorFCreature.Faction = Character.Faction.MountainMonsters;
                ElfWarriorFCreature.UseCumulativeLevelEffects = true;
                ElfWarriorFCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfWarriorF, true, ElfWarriorFCreature));

                var ElfWarriorM = MyAssets.LoadAsset<GameObject>("ElfWarriorM_RtD");
                var ElfWarriorMCreature = new CreatureConfig();
                ElfWarriorMCreature.Faction = Character.Faction.MountainMonsters;
                ElfWarriorMCreature.UseCumulativeLevelEffects = true;
                ElfWarriorMCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfWarriorM, true, ElfWarriorMCreature));

                var ElfHunterM = MyAssets.LoadAsset<GameObject>("ElfHunterM_RtD");
                var ElfHunterMCreature = new CreatureConfig();
                ElfHunterMCreature.Faction = Character.Faction.MountainMonsters;
                ElfHunterMCreature.UseCumulativeLevelEffects = true;
                ElfHunterMCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 650f,
                    SpawnChance = 5f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfHunterM, true, ElfHunterMCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Registers the Spirit regardless of config, like AddAshLandsMonsters. SpawnChance 0 keeps
        /// it out of random spawning despite the 2000-second interval.
        /// </summary>
        private void AddDeepNorthCreatures()
        {
            try
            {
                var Spirit = MyAssets.LoadAsset<GameObject>("Spirit_RtD");
                var SpiritCreature = new CreatureConfig();
                SpiritCreature.Faction = Character.Faction.MountainMonsters;
                SpiritCreature.UseCumulativeLevelEffects = true;
                SpiritCreature.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100f,
                    SpawnInterval = 2000f,
                    SpawnChance = 0f,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Spirit, true, SpiritCreature));
            }
            catch (Exception ex)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {ex}");
            }
        }
        /// <summary>
        /// Adds two cooking conversions and all items from the bundle, none of them gated by
        /// config. The conversions name their items as prefab name strings, which must match the
        /// names loaded below. The false flag on each CustomItem skips mock-reference fixing.
        /// </summary>
        private void AddItems()
        {
            try
            {

                // Dragon Boar meat from AshLands Location
                var boarMeatRecipe = new CookingConversionConfig
                {
                    FromItem = "DragonBoarMeat_RtD",
                    ToItem = "CookedDragonBoarMeat_RtD",
                    Station = CookingStations.IronCookingStation,
                    CookTime = 20
                };
                // CookTime 20 is the number of seconds the raw meat stays on the iron cooking
                // station before it becomes the cooked item.
                ItemManager.Instance.AddItemConversion(new CustomItemConversion(boarMeatRecipe));

                //Raw FaeWolf meat from DeepNorth Location
                var faeWolfMeatRecipe = new CookingConversionConfig
                {
                    FromItem = "FaeWolfMeat_RtD",
                    ToItem = "CookedFaeWolfMeat_RtD",
                    Station = CookingStations.IronCookingStation,
                    CookTime = 20
                };
                // Same pattern as the boar meat: the FaeWolfMeat_RtD and CookedFaeWolfMeat_RtD
                // names must exist among the items added below.
                ItemManager.Instance.AddItemConversion(new CustomItemConversion(faeWolfMeatRecipe));
               
                // AshLands Items

                var soulessence = MyAssets.LoadAsset<GameObject>("BurningGland_RtD");
                // The local soulessence holds the BurningGland prefab, whose English name in
                // AddlocalizationsEnglish is Soul Essence.
                var burningGland = new CustomItem(soulessence, false);
                ItemManager.Instance.AddItem(burningGland);

                var demonHorn = MyAssets.LoadAsset<GameObject>("DemonHorn_RtD");
                var demonHornItem = new CustomItem(demonHorn, false);
                ItemManager.Instance.AddItem(demonHornItem);

                var DragonCore = MyAssets.LoadAsset<GameObject>("DragonCore_RtD");
                var DragonCoreItem = new CustomItem(DragonCore, false);
                ItemManager.Instance.AddItem(DragonCoreItem);

                var dragonEgg = MyAssets.LoadAsset<GameObject>("DragonEgg_RtD");
                var dragonEggItem = new CustomItem(dragonEgg, false);
                ItemManager.Instance.AddItem(dragonEggItem);
                // Besides the item, the egg gets a separate pickable prefab registered through
                // PrefabManager, with mock references fixed.
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Pickable_DragonEgg_RtD", true));

                var HatchlingTrophy = MyAssets.LoadAsset<GameObject>("TrophyHatchling_RtD");
                var HatchlingTrophyItem = new CustomItem(HatchlingTrophy, false);
                ItemManager.Instance.AddItem(HatchlingTrophyItem);

                var demonHide = MyAssets.LoadAsset<GameObject>("DemonHide_RtD");
                var demonHideItem = new CustomItem(demonHide, false);
                ItemManager.Instance.AddItem(demonHideItem);

                var DragonBoarMeat = MyAssets.LoadAsset<GameObject>("DragonBoarMeat_RtD");
                var DragonBoarMeatItem = new CustomItem(DragonBoarMeat, false);
                ItemManager.Instance.AddItem(DragonBoarMeatItem);

                var CookedDragonBoarMeat = MyAssets.LoadAsset<GameObject>("CookedDragonBoarMeat_RtD");
                var CookedDragonBoarMeatItem = new CustomItem(CookedDragonBoarMeat, false);
                ItemManager.Instance.AddItem(CookedDragonBoarMeatItem);

                // DeepNorth Items

                var FaeNectar = MyAssets.LoadAsset<GameObject>("FaeNectar_RtD");
                var FaeNectarItem = new CustomItem(FaeNectar, false);
                ItemManager.Instance.AddItem(FaeNectarItem);

                var FaeSeed = MyAssets.LoadAsset<GameObject>("FaeSeed_RtD");
                var FaeSeedItem = new CustomItem(FaeSeed, false);
                ItemManager.Instance.AddItem(FaeSeedItem);

                var FaeTrophyWolf = MyAssets.LoadAsset<GameObject>("FaeTrophyWolf_RtD");
                var FaeTrophyWolfItem = new CustomItem(FaeTrophyWolf, false);
                ItemManager.Instance.AddItem(FaeTrophyWolfItem);

                var FaeWolfFang = MyAssets.LoadAsset<GameObject>("FaeWolfFang_RtD");
                var FaeWolfFangItem = new CustomItem(FaeWolfFang, false);
                ItemManager.Instance.AddItem(FaeWolfFangItem);

                var FaeWolfMeat = MyAssets.LoadAsset<GameObject>("FaeWolfMeat_RtD");
                var FaeWolfMeatItem = new CustomItem(FaeWolfMeat, false);
                ItemManager.Instance.AddItem(FaeWolfMeatItem);

                var FaeWolfPelt = MyAssets.LoadAsset<GameObject>("FaeWolfPelt_RtD");
                var FaeWolfPeltItem = new CustomItem(FaeWolfPelt, false);
                ItemManager.Instance.AddItem(FaeWolfPeltItem);

                var FairySilk = MyAssets.LoadAsset<GameObject>("FairySilk_RtD");
                var FairySilkItem = new CustomItem(FairySilk, false);
                ItemManager.Instance.AddItem(FairySilkItem);

                var DragonKingTrophy = MyAssets.LoadAsset<GameObject>("TrophyDragonKing_RtD");
                var DragonKingTrophyItem  = new CustomItem(DragonKingTrophy, false);
                // Each item follows the same load, wrap and add sequence. A name missing from the
                // bundle makes that step fail instead of adding an empty item.
                ItemManager.Instance.AddItem(DragonKingTrophyItem);

                var SpiritTrophy = MyAssets.LoadAsset<GameObject>("TrophySpirit_RtD");
                var SpiritTrophyItem = new CustomItem(SpiritTrophy, false);
                ItemManager.Instance.AddItem(SpiritTrophyItem);

                var CookedFaeWolfMeat = MyAssets.LoadAsset<GameObject>("CookedFaeWolfMeat_RtD");
                var CookedFaeWolfMeatItem = new CustomItem(CookedFaeWolfMeat, false);
                ItemManager.Instance.AddItem(CookedFaeWolfMeatItem);

                var SpiritHeart = MyAssets.LoadAsset<GameObject>("SpiritHeart_RtD");
                var SpiritHeartItem = new CustomItem(SpiritHeart, false);
                ItemManager.Instance.AddItem(SpiritHeartItem);
            }
            catch (Exception ex)
            {
                // A throw on any item stops the rest of this method. Items and conversions added
                // before it stay registered.
                Logger.LogWarning($"Exception caught while adding custom Item: {ex}");
            }
        }
        /// <summary>
        /// Adds every named effect, ragdoll, projectile and attack prefab from the bundle to
        /// PrefabManager, each with mock-reference fixing on. Names are looked up exactly as
        /// written, so a prefab renamed in the bundle must be renamed here too. A single try covers
        /// the whole list, so the first failure skips every name after it.
        /// </summary>
        private void RegisterPrefabs()
        {
            try
            {
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "fx_DvergerMage_Nova_ring_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "fx_eikthyr_stomp_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "elextricvfx_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "fx_crit_RtD", true));

                // The three fairy effect names carry no _RtD suffix and are matched as written.
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Fairy1_Poof_FX", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Fairy2_Poof_FX", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Fairy3_Poof_FX", true));

                // Ragdolls
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_ElfHunterF_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_ElfHunterM_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_ElfPriestM_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_ElfWarriorF_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_ElfWarriorM_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_Assassin_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_Berserker_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_Demon_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_DragonBoar_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Ragdoll_FallenCrusader_RtD", true));

                // Projectiles and meteor spawners. Some names here also omit the _RtD suffix; each
                // must match its bundle entry exactly.
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "DemonProjectile_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "bilebomb_projectile_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "arbalest_projectile_bone_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "DemonAOEAttack_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "DvergerStaffNova_aoe_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "WizardProjectile1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "WizardProjectile2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "WizardProjectile3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spawn_meteors1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spawn_meteors2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PriestProjectile_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ProjectileElemental_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "DvergerStaffBlocker_projectile1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "GoblinSpear_projectile_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "projectile_spiritbeam_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spirit_root_projectile_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "staff_iceshard_projectile1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "projectile_meteor1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "projectile_meteor2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "projectile_meteor3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spawn_meteorsIce1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spawn_meteorsIce2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spawn_meteorsIce3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "spawn_meteorslightening_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "fae1_projectile_red", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "fae2_projectile_yellow", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "fae3_projectile_pink", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "bow_projectile_frost_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "bow_projectile_poison_RtD", true));

                // Attack prefabs, grouped by creature. The spellings used here, for example Attck
                // and Elemetal, are the lookup keys.
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "AssassinAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "AssassinAttack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "AssassinAttack3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BerserkerAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BerserkerAttack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BerserkerAttack3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BerserkerAttack4_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BerserkerAttack5_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BoarAttck1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "BoarAttck2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "CrusaderAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "CrusaderAttack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "CrusaderAttack3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "DemonHornAttack_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "DemonProjectileAttack_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "dragon_bite1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "dragon_claw_left1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "dragon_claw_right1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "dragon_firebreath1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "dragon_spit_shotgun1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "dragon_taunt1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerMelee1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerMelee2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerSpell1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerSpell2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerSpell3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerSpell4_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerSpell5_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "NecromancerSpell6_RtD", true));
               
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PigletAttck1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PigletAttck2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "WizardAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "WizardAttack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "WizardAttack3_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElementalAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElemetalRanged2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElemetalRanged3_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackF1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackF2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackF3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackF4_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackM1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackM2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackM3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "ElfWarriorAttackM4_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyAttack3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyAttackAOE_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyAttackFire1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyAttackIce1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyHealAttack_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyIceAOE_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyProtect1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "FairyProtect2_RtD", true));

                // The two bow attack names have no suffix, unlike the rest of this group.
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterBowAttack1", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterBowAttack2", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterMBomb_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterMelee1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterMelee2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterMelee3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterMKick_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "HunterSpear4_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PriestMelee1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PriestSpell2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PriestSpell3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "PriestSpell4_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAOEAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAOEAttack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackDoubleHand1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackDoubleHand2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackMelee1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackPrayer1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackPrayer2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackPrayer3_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritAttackSummon1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritHealAttack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritHealIceAttack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "SpiritHealLighteningAttack3_RtD", true));

                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Wolf_Attack1_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Wolf_Attack2_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Wolf_Attack3frost_RtD", true));
                PrefabManager.Instance.AddPrefab(new CustomPrefab(MyAssets, "Wolf_Attack3lightening_RtD", true));
                

            }
            catch (Exception ex)
            {
                // Prefabs added before the failing name stay registered; the ones after it are not
                // added.
                Logger.LogWarning($"Exception caught while adding custom FX: {ex}");
            }
        }
        /// <summary>
        /// Fetches Jotunn's localization object and adds one English table. Keys are tokens without
        /// the leading $, matched against the $-prefixed names in the prefabs. The collection
        /// initializer calls Add for each pair, so a duplicated key throws ArgumentException. There
        /// is no catch here, so such an exception would end Awake before any gated registration.
        /// </summary>
        private void AddlocalizationsEnglish()
        {

            // Stored in the field so that AddJsonLocalizations adds its files to this same object.
            Localization = LocalizationManager.Instance.GetLocalization();
            // AddTranslation takes the language by ref, so a local variable is needed rather than
            // a literal.
            string English = "English";
            // Several keys share one display text, for example the FaeWolf and Fairy entries. Only
            // the keys must be unique.
            Localization.AddTranslation(ref English, new Dictionary<string, string>
            {
                {"BurningGland_RtD", "Soul Essence"},
                {"BurningGland_desc_RtD", "Used to summon a very powerful Necromancer"},

                {"Fader_RtD", "Fader"},

                {"DragonCore_RtD", "Burning Gland" },
                {"DragonCore_desc_RtD", "Used to create a special Forge"},

                {"DragonEgg_RtD", "Searing Dragon Egg"},
                {"DragonEgg_desc_RtD", "These eggs were once frigid. As the lands began to burn the eggs became filled with a burning contempt for all life."},
                {"TrophyDragonKing_RtD", "Dragon King Trophy"},
                {"TrophyDragonKing_desc_RtD", "The head from the King of Dragons & Father of all fury."},
                {"TrophyHatchling_RtD", "Hatchling Trophy"},
                {"TrophyHatchling_desc_RtD", "Will be for future use, or your imagination."},

                {"ArtisanTable_RtD", "Artisan Forge"},
                {"Assassin_RtD", "Undead Assassin"},
                {"Berserker_RtD", "Flesh Eater"},
                {"FallenCrusader_RtD", "Fallen Crusader"},

                {"Wizard_RtD", "Undead Wizard"},

                {"Necromancer_RtD", "Necromancer Lord"},
                {"Demon_RtD", "Demon"},

                {"DragonBoar_RtD", "Dragon Boar"},
                {"DragonBoar_RtD1", "Dragon Boar"},
                {"DragonPiglet_RtD", "Dragon Piglet"},
                {"DragonBoarMeat_RtD", "Raw Dragon Boar Meat"},
                {"CookedDragonBoarMeat_RtD", "Cooked Dragon Boar Meat"},
                {"DemonHide_RtD", "Demon Hide"},
                {"DemonHide_desc_RtD", "A very tough hide that can be used for strong armors"},

                {"CookedFaeWolfMeat_RtD", "Fae Wolf Meat"},
                {"CookedFaeWolfMeat_desc_RtD", "A delicious meal"},

                {"FaeWolfMeat_RtD", "Raw FaeWolf Meat" },
                {"FaeWolfMeat_desc_RtD", "A delicious meal if prepared right" },
                {"FaeNectar_RtD", "Fae Nectar" },
                {"FaeNectar_desc_RtD", "A magical aora emits from the Fae Nectar"},
                {"FaeSeed_RtD", "FaeSeed"},
                {"FaeSeed_desc_RtD", "The seed is cold to the touch" },
                {"FaeTrophyWolf_RtD", "FaeWolf Trophy"},
                {"FaeTrophyWolf_desc_RtD", "A trophy from a powerful Foe" },
                {"FaeWolfFang_RtD", "FaeWolf Fang"},
                {"FaeWolfFang_desc_RtD", "A very sharp Fang" },
                {"FaeWolfPelt_RtD", "FaeWolf Pelt"},
                {"FaeWolfPelt_desc_RtD", "A very thick fur hide" },
                {"FairySilk_RtD", "Fae Silk"},
                {"FairySilk_desc_RtD", "A very fine silk" },

                {"ElfHunterF_RtD", "Elf Hunter"},
                {"ElfPriestM_RtD", "Elf Priest"},
                {"ElfWarriorF_RtD", "Elf Warrior"},
                {"ElfWarriorM_RtD", "Elf Warrior"},

                {"FaeWolfIce_RtD", "FaeWolf"},
                {"FaeWolfIce_RtD1", "FaeWolf"},
                {"FaeWolfIceCub_RtD", "FaeWolf Cub"},

                {"FaeWolfLightening_RtD", "FaeWolf"},
                {"FaeWolfLightening_RtD1", "FaeWolf" },
                {"FaeWolfLighteningCub_RtD", "FaeWolf Cub"},
                {"Fairy1_RtD", "Fairy"},
                {"Fairy2_RtD", "Fairy"},
                {"Fairy3_RtD", "Fairy"},
                {"Golem_RtD", "Elemental Golem"},
                {"FaeTree_RtD", "Magical Fae Tree"},
                {"Spirit_RtD", "Spirit of the Wood"},
                {"TrophySpirit_RtD", "Spirit Trophy"},
                {"TrophySpirit_desc_RtD", "Spirit of the Wood Trophy"},
                {"SpiritHeart_RtD", "Spirit Heart"},
                {"SpiritHeart_desc_RtD", "Used to craft Thors Hammer." },

                {"FaeSpawner_RtD", "Fae Spawner"},

                {"ArtisanForge_RtD", "Cinder Forge"},
                {"ArtisanForge_desc_RtD", "Forged from the agony of the living dead. They are neither in the land of the living or beyond, yet are stuck in a place they cannot leave." },

                {"Vegvisir_Fader_RtD", "Vegvisir"},
                {"Vegvisir_Fader_register_RtD", "Necromancer" },
                {"Vegvisir_Spirit_RtD", "Vegvisir"},
                {"Vegvisir_Spirit_register_RtD", "Forest Spirit"},

                {"SpiritShrineMap_RtD", "Spirit Shrine"},
                {"DragonKingAltarMap_RtD", "Necomancer"}

            });
        }
        /// <summary>
        /// Loads every TextAsset in the bundle and passes each one to Localization as a JSON
        /// language file named after the asset. There is no catch here either.
        /// </summary>
        private void AddJsonLocalizations()
        {
            // Load All JSON localizations from the asset bundle
            TextAsset[] languages = MyAssets.LoadAllAssets<TextAsset>();

            // Every TextAsset in the bundle is treated as a localization file, with no filter on
            // name or content. Replace removes every occurrence of the suffix, not only a trailing
            // one, and AddJsonFile receives the asset's text through ToString.
            foreach (TextAsset asset in languages)
            {
                // Removed the _RtDMonsters portion at the end so that it registers as the correct name.
                string name = asset.name.Replace("_RtDMonsters", "");
                // The trimmed asset name becomes the language name. For example,
                // "German_RtDMonsters" (from German_RtDMonsters.json) becomes "German". A name without
                // that suffix is passed through unchanged.
                Localization.AddJsonFile(name, asset.ToString());
            }

        }
    }
}
