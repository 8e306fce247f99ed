/*
 * Registers a Valheim mod's custom content through Jotunn when the plugin loads. It loads one
 * embedded asset bundle, then pulls prefabs out of it by name and hands them to Jotunn's managers
 * as a building piece, items, cooking conversions, effect and attack prefabs, creatures with spawn
 * rules, and world-generation locations. Awake is the only entry point and runs every step in a
 * fixed order. The methods share the MyAssets bundle and the Localization object through fields.
 * Shared content is always registered, while each creature group and location group is added only
 * when its admin-only config flag is on.
 */
using BepInEx;
using BepInEx.Configuration;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using RtDMonsters;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using BepInEx.Logging;
using PrefabManager = Jotunn.Managers.PrefabManager;

namespace RtDMonsters
{
    /// <summary>
    /// BepInEx loads this plugin only after Jotunn, which it declares as a hard dependency. The
    /// network attribute makes Jotunn compare installs when a client joins. Both sides must have
    /// the mod and agree on the major and minor parts of PluginVersion. For example, 1.3.4 against
    /// 1.3.9 is accepted, while 1.3.4 against 1.4.0 is rejected.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]

    public class Monsters : BaseUnityPlugin
    {
        /// <summary>
        /// BepInEx identifies the plugin by this GUID and names its config file after it. Changing
        /// the GUID makes BepInEx start a fresh settings file with default values.
        /// </summary>
        public const string PluginGUID = "Dorlelor.RtDMonsters";
        public const string PluginName = "RtDMonsters";
        public const string PluginVersion = "1.3.4";
        /// <summary>
        /// Static copy of the plugin's logger, assigned first thing in Awake. Code without a
        /// reference to the plugin instance can use it to write to the same log source. It is null
        /// until Awake runs.
        /// </summary>
        internal static ManualLogSource Log;
        /// <summary>
        /// The single bundle that every registration method reads prefabs and text assets from. It
        /// stays null if LoadBundle fails, and each later LoadAsset or LoadAllAssets call on it
        /// then throws a NullReferenceException.
        /// </summary>
        public AssetBundle MyAssets;
        public static GameObject ForgeRtD;
        /// <summary>
        /// Enable switches bound in CreateConfigs. Awake reads each one once, after binding. A
        /// value changed later, whether edited locally or received from a server, only affects what
        /// gets registered on the next game start.
        /// </summary>
        public ConfigEntry<bool> BoneSquidEnable;
        public ConfigEntry<bool> MurkPodEnable;
        public ConfigEntry<bool> BoneFishEnable;
        public ConfigEntry<bool> GreatWhiteEnable;
        public ConfigEntry<bool> LuminousLookerEnable;
        public ConfigEntry<bool> AshLandsEnable;
        public ConfigEntry<bool> DeepNorthEnable;
        public ConfigEntry<bool> AshLandsLocationsEnable;
        public ConfigEntry<bool> DeepNorthLocationsEnable;
        /// <summary>
        /// Assigned by AddlocalizationsEnglish and only read by AddJsonLocalizations. It is null
        /// until the first of those has run.
        /// </summary>
        CustomLocalization Localization;
        
        /// <summary>
        /// Unity calls Awake once when BepInEx loads the plugin, before any world exists. The order
        /// of the steps is load-bearing. The bundle has to be loaded before anything reads
        /// MyAssets. The configs have to be bound before the enable flags are read at the end.
        /// Localization has to be set before AddJsonLocalizations adds files to it.
        /// </summary>
        private void Awake()
        {
        // Runs before every other step so Log is set for any code that executes while the steps
        // below run.
        Log = Logger;
            
            // Every step after this reads from MyAssets. Nothing checks whether the load succeeded
            // before those steps use it.
            LoadBundle();
            // The forge, attack prefabs, items and effects are registered regardless of any config
            // flag. They exist even when every creature and location group is switched off.
            RtDForge();
            AddProjectiles();
            AddItems();
            AddFX();
            // Binding has to happen before the flag checks below. If CreateConfigs fails before a
            // field is assigned, reading that field's Value throws and ends Awake at that point.
            CreateConfigs();
            AddlocalizationsEnglish();
            AddlocalizationsEnglish();
            // AddJsonLocalizations needs the Localization field, which is only assigned inside
            // AddlocalizationsEnglish. If it runs before that, the field is null and the call
            // throws.
            AddJsonLocalizations();
            

            // Each group has its own method with its own try/catch. An exception inside one group
            // is logged, and the checks after it still run. Monsters and locations of a biome are
            // separate switches. For example, AshLands monsters off with AshLands locations on
            // still places the AshLands structures.
            if (BoneSquidEnable.Value){
                AddBoneSquid();}

            if (MurkPodEnable.Value){
                AddMurkPod();}

            if (BoneFishEnable.Value){
                AddBoneFish();}

            if (GreatWhiteEnable.Value){
                AddGreatWhite();}

            if (LuminousLookerEnable.Value){
                AddLuminousLooker();}

            if (AshLandsEnable.Value){
                AddAshLandsMonsters(); }

            if (AshLandsLocationsEnable.Value){
                AddAshLandsLocations(); }

            if (DeepNorthEnable.Value) {
                AddDeepNorthCreatures(); }

            if (DeepNorthLocationsEnable.Value){
                AddDeepNorthLocations(); }
        }


        /// <summary>
        /// Loads the bundle embedded in this assembly under the resource name monsterproject. An
        /// exception is logged as a warning and swallowed, leaving MyAssets null. Awake then
        /// continues, and later steps fail inside their own catch blocks where they have one.
        /// </summary>
        private void LoadBundle()
        {
            try
            {

            MyAssets = AssetUtils.LoadAssetBundleFromResources("monsterproject", Assembly.GetExecutingAssembly());

            } 
            catch (Exception e)
            {
                    Logger.LogWarning($"Exception caught while loading bundle: {e}");

            }

        }

        

        /// <summary>
        /// Fetches Jotunn's shared localization object and adds the built-in English table to it.
        /// Keys are translation tokens; values are the English text returned for them. Keys ending
        /// in _desc_RtD hold description text for the item token of the same stem.
        /// </summary>
        private void AddlocalizationsEnglish()
        {

            // Stores the localization object in a field so that AddJsonLocalizations can add its
            // translation files to the same object.
            Localization = LocalizationManager.Instance.GetLocalization();

            // AddTranslation takes the language by ref. The value must therefore sit in a local
            // variable; a string literal cannot be passed there.
            string language = "English";
            Localization.AddTranslation(ref language, new Dictionary<string, string>
            {{"BurningGland_RtD", "Soul Essence"},
             {"BurningGland_desc_RtD", "Used to summon a very powerful Necromancer"},
             {"DragonCore_RtD", "Burning Gland"},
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
             {"BoneFish_RtD", "Bone Fish"},
             {"BoneSquid_RtD", "Bone Squid"},
             {"LuminousLooker_RtD", "Luminous Looker"},
             {"MurkPod_RtD", "MurkPod"},
             {"Shark_RtD", "Great White"},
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
             {"FaeWolfMeat_RtD", "Raw FaeWolf Meat"},
             {"FaeWolfMeat_desc_RtD", "A delicious meal if prepared right"},
             {"FaeNectar_RtD", "Fae Nectar"},
             {"FaeNectar_desc_RtD", "A magical aora emits from the Fae Nectar"},
             {"FaeSeed_RtD", "FaeSeed"},
             {"FaeSeed_desc_RtD", "The seed is cold to the touch"},
             {"FaeTrophyWolf_RtD", "FaeWolf Trophy"},
             {"FaeTrophyWolf_desc_RtD", "A trophy from a powerful Foe"},
             {"FaeWolfFang_RtD", "FaeWolf Fang"},
             {"FaeWolfFang_desc_RtD", "A very sharp Fang"},
             {"FaeWolfPelt_RtD", "FaeWolf Pelt"},
             {"FaeWolfPelt_desc_RtD", "A very thick fur hide"},
             {"FairySilk_RtD", "Fae Silk"},
             {"FairySilk_desc_RtD", "A very fine silk"},
             {"ElfHunterF_RtD", "Elf Hunter"},
             {"ElfPriestM_RtD", "Elf Priest"},
             {"ElfWarriorF_RtD", "Elf Warrior"},
             {"ElfWarriorM_RtD", "Elf Warrior"},
             {"FaeWolfIce_RtD", "FaeWolf"},
             {"FaeWolfIce_RtD1", "FaeWolf"},
             {"FaeWolfIceCub_RtD", "FaeWolf Cub"},
             {"FaeWolfLightening_RtD", "FaeWolf"},
             {"FaeWolfLightening_RtD1", "FaeWolf"},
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
             {"SpiritHeart_desc_RtD", "Used to craft Thors Hammer."},
             {"FaeSpawner_RtD", "Fae Spawner"}

            });
        }

        /// <summary>
        /// Registers every TextAsset in the bundle as a JSON translation file. The method has no
        /// try/catch. A null MyAssets or a file Jotunn cannot parse throws out of Awake, and none
        /// of the flag-controlled groups after it are registered.
        /// </summary>
        void AddJsonLocalizations()
        {
            // LoadAllAssets<TextAsset> returns every text asset in the bundle, not only
            // translation files. Any other text asset placed in the bundle would also be passed to
            // AddJsonFile. An empty result skips the loop.
            var jsons = MyAssets.LoadAllAssets<TextAsset>();
            foreach (var file in jsons)
            {
                // The language is taken from the asset name by removing the suffix. For example,
                // "German_RtDMonsters" (from German_RtDMonsters.json) becomes "German". A name without
                // that suffix passes through whole and is then used as the language name.
                string name = file.name.Replace("_RtDMonsters", "");
                // TextAsset.ToString returns the asset's text. It is passed as the JSON content
                // for the language name derived above.
                Localization.AddJsonFile(name, file.ToString());
            }

        }

        /// <summary>
        /// Binds the nine admin-only enable switches and subscribes a sync handler. Each Bind reads
        /// the existing value from the plugin's config file. When the entry is absent, it writes
        /// the default true.
        /// </summary>
        public void CreateConfigs()
        {
            try
            {
                // Makes BepInEx write the config file every time a bound value is set. Changes
                // made through a configuration manager then persist without an explicit Save call.
                Config.SaveOnConfigSet = true;

                // Section and key identify the entry in the file, for example section BoneSquid
                // with Enable = true. IsAdminOnly makes Jotunn treat the entry as
                // server-controlled: only admins can change it, and the server's value is sent to
                // clients. Order only affects how a configuration manager lists the entry.
                BoneSquidEnable = Config.Bind("BoneSquid", "Enable", true, new ConfigDescription("Enable or Disable the spawning of the Ocean BoneSquid", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                MurkPodEnable = Config.Bind("MurkPod", "Enable", true, new ConfigDescription("Enable or Disable the spawning of the Ocean MurkPod", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                BoneFishEnable = Config.Bind("BoneFish", "Enable", true, new ConfigDescription("Enable or Disable the spawning of the Ocean BoneFish", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                GreatWhiteEnable = Config.Bind("Great White", "Enable", true, new ConfigDescription("Enable or Disable the spawning of the Ocean Great White", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                LuminousLookerEnable = Config.Bind("Luminous Looker", "Enable", true, new ConfigDescription("Enable or Disable the spawning of the Ocean Luminous Looker", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                // The monster switch only drops the world spawn rules added in
                // AddAshLandsMonsters. The location switch drops the structures added in
                // AddAshLandsLocations. The two are read independently, and the DeepNorth pair
                // below splits the same way.
                AshLandsEnable = Config.Bind("AshLands Monsters", "Enable", true, new ConfigDescription("Enable or Disable the spawning of AshLands monsters. (Does not disable local spawners)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                AshLandsLocationsEnable = Config.Bind("AshLands Locations", "Enable", true, new ConfigDescription("Enable or Disable the spawning of AshLands locations. (Disables local spawners)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                DeepNorthEnable = Config.Bind("DeepNorth Monsters", "Enable", true, new ConfigDescription("Enable or Disable the spawning of DeepNorth monsters. (Does not disable local spawners)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));
                DeepNorthLocationsEnable = Config.Bind("DeepNorth Locations", "Enable", true, new ConfigDescription("Enable or Disable the spawning of DeepNorth locations. (Disables local spawners)", null, new ConfigurationManagerAttributes { IsAdminOnly = true, Order = 100 }));

                // The handler only writes a log line, with different text for the first sync after
                // joining and for later ones. It re-registers nothing, so a synced flag does not
                // change the content Awake already registered.
                SynchronizationManager.OnConfigurationSynchronized += (obj, attr) =>
                {
                    if (attr.InitialSynchronization)
                    {
                        Jotunn.Logger.LogMessage("Initial Config sync event received for RtDBiomes... RtD has died aborting process");
                    }
                    else
                    {
                        Jotunn.Logger.LogMessage("Config sync event received for RtDBiomes.... RtD has died aborting process");
                    }
                };
            }
            catch (Exception e)
            {
                // An exception here leaves the fields bound before it set and the rest null. Awake
                // then throws when it reads the first null flag.
                Logger.LogWarning($"Exception caught while adding configuration values: {e}");
            }
        }

        /// <summary>
        /// Adds six AshLands structures to world generation. Each follows the same steps: load the
        /// prefab by name, wrap it in a CustomLocation with placement rules, and hand it to
        /// ZoneManager. All six share a maximum altitude of 500, a terrain height difference of at
        /// most 3, a forest factor between 1 and 99, and at least 256 units between copies of the
        /// same structure.
        /// </summary>
        void AddAshLandsLocations()
        {
            try
            {
                // LoadAsset returns null when the bundle has no asset of that name, so the string
                // must match the prefab name exactly.
                var DragonKing = MyAssets.LoadAsset<GameObject>("DragonKingAltar_RtD");
                // The true argument asks Jotunn to resolve mock references inside the prefab, as
                // for every location here. Median keeps the altar away from biome edges. It also
                // needs an altitude of at least 25, where the other five need 1. Quantity 6 is how
                // many copies the generator tries to place, and the 256 unit spacing may leave
                // room for fewer. ClearArea removes vegetation within the 35 unit exterior radius.
                CustomLocation DragonKing_1 = new CustomLocation(DragonKing, true, new LocationConfig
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
                    ExteriorRadius = 35f,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(DragonKing_1);

                var DrakeNest = MyAssets.LoadAsset<GameObject>("DrakeNest_RtD");
                // Nests have the most AshLands placement attempts at 150, but the 256 unit spacing
                // still limits how many fit. The 5 unit exterior radius reserves only a small
                // patch of ground around each nest.
                CustomLocation DrakeNest_1 = new CustomLocation(DrakeNest, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Median,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    Quantity = 150,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256,
                    ExteriorRadius = 5,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(DrakeNest_1);

                var Vegvisir_Fader = MyAssets.LoadAsset<GameObject>("Vegvisir_Fader_RtD");
                // SlopeRotation orients the structure by the terrain slope where it is placed. The
                // two ruins and the boar stones below set it as well.
                CustomLocation Vegvisir_1 = new CustomLocation(Vegvisir_Fader, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Median,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 20f,
                    Quantity = 18,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256,
                    ClearArea = true,
                    SlopeRotation = true,
                });
                ZoneManager.Instance.AddCustomLocation(Vegvisir_1);

                var Gothic_Ruin_1 = MyAssets.LoadAsset<GameObject>("GothicRuin1_RtD");
                // Everything allows both the interior and the edge areas of the biome, unlike the
                // Median entries above. The second ruin below uses identical rules.
                CustomLocation Ruin_1 = new CustomLocation(Gothic_Ruin_1, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 20f,
                    Quantity = 100,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256,
                    ClearArea = true,
                    SlopeRotation = true,
                });
                ZoneManager.Instance.AddCustomLocation(Ruin_1);

                var Gothic_Ruin_2 = MyAssets.LoadAsset<GameObject>("GothicRuin2_RtD");
                CustomLocation Ruin_2 = new CustomLocation(Gothic_Ruin_2, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 20f,
                    Quantity = 100,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256,
                    ClearArea = true,
                    SlopeRotation = true,
                });
                ZoneManager.Instance.AddCustomLocation(Ruin_2);

                var DragonBoarRuinStone = MyAssets.LoadAsset<GameObject>("DragonBoarRuinStone_RtD");
                // Edge limits the boar ruin stones to the border areas of AshLands. Their 3 unit
                // exterior radius is the smallest in this group.
                CustomLocation DragonBoarRuinStone_1 = new CustomLocation(DragonBoarRuinStone, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.AshLands),
                    BiomeArea = Heightmap.BiomeArea.Edge,
                    MinAltitude = 1f,
                    MaxAltitude = 500f,
                    ExteriorRadius = 3f,
                    Quantity = 125,
                    MaxTerrainDelta = 3f,
                    ForestTresholdMin = 1f,
                    ForestTrasholdMax = 99f,
                    MinDistanceFromSimilar = 256,
                    ClearArea = true,
                    SlopeRotation = true,
                });
                ZoneManager.Instance.AddCustomLocation(DragonBoarRuinStone_1);
            }
            catch (Exception e)
            {
                // One try block covers all six registrations. A failure part way through logs once
                // and skips the locations after it. Those already handed to ZoneManager stay
                // registered.
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// Registers the AshLands creatures, each with one world spawn rule. Every rule except the
        /// Fader's is limited to AshLands and has SpawnDistance 100, so a new spawn keeps at least
        /// 100 units from another instance. They also have MaxSpawned 1, which caps the count the
        /// spawner allows at once, and MaxLevel 5, which bounds the rolled level.
        /// </summary>
        void AddAshLandsMonsters()

        {
            try
            {
                var Fader = MyAssets.LoadAsset<GameObject>("Fader_RtD");
                // The Fader's rule sets no biome, spawn cap or level limit, uses a 60 unit
                // distance and a chance of 0 percent. The rule therefore contributes no natural
                // spawns, while the prefab is still registered as a Boss-faction creature.
                CreatureConfig Fader_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Boss,
                    UseCumulativeLevelEffects = true
                };
                Fader_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 60,
                    SpawnChance = 0,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                });
                // The true argument asks Jotunn to fix mock references in the creature prefab, as
                // it does for every creature in this file.
                CreatureManager.Instance.AddCreature(new CustomCreature(Fader, true, Fader_1));

                var Demon = MyAssets.LoadAsset<GameObject>("Demon_RtD");
                // The Demon gets a check every 900 seconds with a 10 percent chance. On average
                // about 10 checks, roughly 9000 seconds, pass before one succeeds, provided no
                // Demon already counts against the cap.
                CreatureConfig Demon_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                Demon_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 900,
                    SpawnChance = 10,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Demon, true, Demon_1));

                var Assassin = MyAssets.LoadAsset<GameObject>("Assassin_RtD");
                // The Assassin, Fallen Crusader and Wizard set no SpawnInterval. They use the
                // library's default interval with a 5 percent chance per check.
                CreatureConfig Assassin_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                Assassin_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Assassin, true, Assassin_1));

                var Berserker = MyAssets.LoadAsset<GameObject>("Berserker_RtD");
                CreatureConfig Berserker_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                // The Berserker checks every 650 seconds at 5 percent. That averages about 20
                // checks, roughly 13000 seconds, per successful roll.
                Berserker_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Berserker, true, Berserker_1));

                var FallenCrusader = MyAssets.LoadAsset<GameObject>("FallenCrusader_RtD");
                CreatureConfig FallenCrusader_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                FallenCrusader_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(FallenCrusader, true, FallenCrusader_1));

                var Wizard = MyAssets.LoadAsset<GameObject>("Wizard_RtD");
                CreatureConfig Wizard_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                Wizard_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Wizard, true, Wizard_1));

                var Necromancer = MyAssets.LoadAsset<GameObject>("Necromancer_RtD");
                // The Necromancer is Boss faction with a 0 percent chance, like the Fader. Unlike
                // the Fader, its rule still carries the AshLands biome, the cap and the level
                // limit.
                CreatureConfig Necromancer_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Boss,
                    UseCumulativeLevelEffects = true
                };
                Necromancer_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnAtNight = true,
                    SpawnChance = 0,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Necromancer, true, Necromancer_1));

                var DragonBoar = MyAssets.LoadAsset<GameObject>("DragonBoar_RtD");
                CreatureConfig DragonBoar_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                // The Dragon Boar has the shortest AshLands interval: 450 seconds at 5 percent,
                // about 9000 seconds on average per successful roll.
                DragonBoar_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 450,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(DragonBoar, true, DragonBoar_1));

                var DragonPiglet = MyAssets.LoadAsset<GameObject>("DragonPiglet_RtD");
                CreatureConfig DragonPiglet_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Demon,
                    UseCumulativeLevelEffects = true
                };
                // The Piglet's chance of 0 percent means its rule produces no natural spawns
                // despite the 1650 second interval. It is still registered as a Demon-faction
                // creature.
                DragonPiglet_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 1650,
                    SpawnChance = 0,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.AshLands,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(DragonPiglet, true, DragonPiglet_1));
            }
            catch (Exception e)
            {
                // The same single try block pattern applies: creatures registered before a failure
                // stay, and those after it are skipped. The log text matches the location methods.
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// Adds five DeepNorth structures across the whole biome. Unlike the AshLands entries,
        /// these set no terrain difference, forest range or slope rotation, so the library defaults
        /// apply. Only the Fae Tree sets a spacing between copies.
        /// </summary>
        void AddDeepNorthLocations()
        {
            try
            {
                var FaeTree = MyAssets.LoadAsset<GameObject>("FaeTree_RtD");
                // The Fae Tree has 400 placement attempts with only 50 units between copies. It is
                // the highest Quantity in the file, and its altitude must be at least 3.
                CustomLocation FaeTree_1 = new CustomLocation(FaeTree, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 3f,
                    MaxAltitude = 500f,
                    Quantity = 400,
                    MinDistanceFromSimilar = 50,
                    ExteriorRadius = 10,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(FaeTree_1);

                var FaeRuins1 = MyAssets.LoadAsset<GameObject>("FaeRuins1_RtD");
                // The two ruin sets share an altitude of 5 to 500 and 120 attempts each. They
                // differ only in exterior radius: 16 here and 15 for the second.
                CustomLocation FaeRuins1_1 = new CustomLocation(FaeRuins1, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 120,
                    ExteriorRadius = 16,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(FaeRuins1_1);

                var FaeRuins2 = MyAssets.LoadAsset<GameObject>("FaeRuins2_RtD");
                CustomLocation FaeRuins2_1 = new CustomLocation(FaeRuins2, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 120,
                    ExteriorRadius = 15f,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(FaeRuins2_1);

                var FaeSpawner = MyAssets.LoadAsset<GameObject>("FaeSpawner_RtD");
                // The spawner structure gets 150 attempts at an altitude of 5 or higher and clears
                // a 10 unit radius.
                CustomLocation FaeSpawner_1 = new CustomLocation(FaeSpawner, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 5f,
                    MaxAltitude = 500f,
                    Quantity = 150,
                    ExteriorRadius = 10,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(FaeSpawner_1);

                var SpiritShrine = MyAssets.LoadAsset<GameObject>("SpiritShrine_RtD");
                // Shrines are as rare as the AshLands altar: 6 attempts at an altitude of 25 or
                // higher, clearing a 15 unit radius.
                CustomLocation SpiritShrine_1 = new CustomLocation(SpiritShrine, true, new LocationConfig
                {
                    Biome = ZoneManager.AnyBiomeOf(Heightmap.Biome.DeepNorth),
                    BiomeArea = Heightmap.BiomeArea.Everything,
                    MinAltitude = 25f,
                    MaxAltitude = 500f,
                    Quantity = 6,
                    ExteriorRadius = 15f,
                    ClearArea = true,
                });
                ZoneManager.Instance.AddCustomLocation(SpiritShrine_1);
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// Registers the DeepNorth creatures, each with one spawn rule limited to DeepNorth, with
        /// SpawnDistance 100, MaxSpawned 1 and MaxLevel 5. All except the Golem use the
        /// MountainMonsters faction.
        /// </summary>
        void AddDeepNorthCreatures()

        {
            try
            {
                var Fairy1 = MyAssets.LoadAsset<GameObject>("Fairy1_RtD");
                // The three fairies share one rule shape: a check every 850 seconds at 5 percent,
                // about 17000 seconds on average per successful roll. They leave day and night
                // unset, so the library defaults decide when they can appear.
                CreatureConfig Fairy_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                Fairy_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 850,
                    SpawnChance = 5,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Fairy1, true, Fairy_1));

                var Fairy2 = MyAssets.LoadAsset<GameObject>("Fairy2_RtD");
                CreatureConfig Fairy_2 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                Fairy_2.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 850,
                    SpawnChance = 5,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Fairy2, true, Fairy_2));

                var Fairy3 = MyAssets.LoadAsset<GameObject>("Fairy3_RtD");
                CreatureConfig Fairy_3 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                Fairy_3.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 850,
                    SpawnChance = 5,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Fairy3, true, Fairy_3));

                var Golem = MyAssets.LoadAsset<GameObject>("Golem_RtD");
                // The Golem is the only Boss-faction creature in DeepNorth and has the lowest
                // nonzero chance in this file. At 4 percent every 650 seconds, that averages 25
                // checks, roughly 16250 seconds.
                CreatureConfig Golem_1 = new CreatureConfig
                {
                    Faction = Character.Faction.Boss,
                    UseCumulativeLevelEffects = true
                };
                Golem_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 4,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Golem, true, Golem_1));

                var FaeWolfIce = MyAssets.LoadAsset<GameObject>("FaeWolfIce_RtD");
                // Both wolf variants check every 650 seconds at 10 percent, about 6500 seconds on
                // average. That is twice as often as the elves below.
                CreatureConfig FaeWolfIce_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                FaeWolfIce_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 10,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(FaeWolfIce, true, FaeWolfIce_1));

                var FaeWolfLightening = MyAssets.LoadAsset<GameObject>("FaeWolfLightening_RtD");
                CreatureConfig FaeWolfLightening_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                FaeWolfLightening_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 10,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(FaeWolfLightening, true, FaeWolfLightening_1));

                var ElfHunterF = MyAssets.LoadAsset<GameObject>("ElfHunterF_RtD");
                // The four elf variants share the same rule: 650 seconds at 5 percent, about 13000
                // seconds on average per successful roll.
                CreatureConfig ElfHunterF_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                ElfHunterF_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfHunterF, true, ElfHunterF_1));

                var ElfPriestM = MyAssets.LoadAsset<GameObject>("ElfPriestM_RtD");
                CreatureConfig ElfPriestM_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                ElfPriestM_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfPriestM, true, ElfPriestM_1));

                var ElfWarriorF = MyAssets.LoadAsset<GameObject>("ElfWarriorF_RtD");
                CreatureConfig ElfWarriorF_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                ElfWarriorF_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfWarriorF, true, ElfWarriorF_1));

                var ElfWarriorM = MyAssets.LoadAsset<GameObject>("ElfWarriorM_RtD");
                CreatureConfig ElfWarriorM_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                ElfWarriorM_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 5,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(ElfWarriorM, true, ElfWarriorM_1));

                var Spirit = MyAssets.LoadAsset<GameObject>("Spirit_RtD");
                // The Spirit has a 0 percent chance like the AshLands bosses, with the longest
                // interval in the file at 2000 seconds.
                CreatureConfig Spirit_1 = new CreatureConfig
                {
                    Faction = Character.Faction.MountainMonsters,
                    UseCumulativeLevelEffects = true
                };
                Spirit_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 2000,
                    SpawnChance = 0,
                    SpawnAtNight = true,
                    SpawnAtDay = true,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    Biome = Heightmap.Biome.DeepNorth,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(Spirit, true, Spirit_1));
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        

        /// <summary>
        /// Each ocean creature has its own method and its own flag. The Bone Squid rule allows
        /// night only. MaxAltitude 0 limits candidate spawn points to an altitude of 0 or lower.
        /// </summary>
        private void AddBoneSquid()
        {
            try
            {
                var BoneSquid = MyAssets.LoadAsset<GameObject>("BoneSquid_RtD");
                CreatureConfig BoneSquid_1 = new CreatureConfig
                {
                    Faction = Character.Faction.SeaMonsters,
                    UseCumulativeLevelEffects = true
                };
                BoneSquid_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 10,
                    SpawnAtNight = true,
                    SpawnAtDay = false,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    MaxAltitude = 0,
                    Biome = Heightmap.Biome.Ocean,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(BoneSquid, true, BoneSquid_1));
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// The MurkPod sets neither day nor night, leaving both to the library defaults. It checks
        /// every 650 seconds at 5 percent, about 13000 seconds on average.
        /// </summary>
        private void AddMurkPod()
        {
            try
            {
                var MurkPod = MyAssets.LoadAsset<GameObject>("MurkPod_RtD");
                CreatureConfig MurkPod_1 = new CreatureConfig
                {
                    Faction = Character.Faction.SeaMonsters,
                    UseCumulativeLevelEffects = true
                };
                MurkPod_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 5,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    MaxAltitude = 0,
                    Biome = Heightmap.Biome.Ocean,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(MurkPod, true, MurkPod_1));
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// The Bone Fish checks every 850 seconds at 5 percent, about 17000 seconds on average,
        /// with day and night left at the defaults.
        /// </summary>
        private void AddBoneFish()
        {
            try
            {
                var BoneFish = MyAssets.LoadAsset<GameObject>("BoneFish_RtD");
                CreatureConfig BoneFish_1 = new CreatureConfig
                {
                    Faction = Character.Faction.SeaMonsters,
                    UseCumulativeLevelEffects = true
                };
                BoneFish_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 850,
                    SpawnChance = 5,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    MaxAltitude = 0,
                    Biome = Heightmap.Biome.Ocean,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(BoneFish, true, BoneFish_1));
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// Built from the asset named Shark_RtD, the token the English table maps to Great White.
        /// At 1050 seconds and 8 percent, that averages 12.5 checks, roughly 13125 seconds.
        /// </summary>
        private void AddGreatWhite()
        {
            try
            {
                var GreatWhite = MyAssets.LoadAsset<GameObject>("Shark_RtD");
                CreatureConfig GreatWhite_1 = new CreatureConfig
                {
                    Faction = Character.Faction.SeaMonsters,
                    UseCumulativeLevelEffects = true
                };
                GreatWhite_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 1050,
                    SpawnChance = 8,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    MaxAltitude = 0,
                    Biome = Heightmap.Biome.Ocean,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(GreatWhite, true, GreatWhite_1));
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }

        /// <summary>
        /// Night only like the Bone Squid, with the same 650 second, 10 percent rule, about 6500
        /// seconds on average.
        /// </summary>
        private void AddLuminousLooker()
        {
            try
            {
                var LuminousLooker = MyAssets.LoadAsset<GameObject>("LuminousLooker_RtD");
                CreatureConfig LuminousLooker_1 = new CreatureConfig
                {
                    Faction = Character.Faction.SeaMonsters,
                    UseCumulativeLevelEffects = true
                };
                LuminousLooker_1.AddSpawnConfig(new SpawnConfig
                {
                    SpawnDistance = 100,
                    SpawnInterval = 650,
                    SpawnChance = 10,
                    SpawnAtNight = true,
                    SpawnAtDay = false,
                    MaxSpawned = 1,
                    MaxLevel = 5,
                    MaxAltitude = 0,
                    Biome = Heightmap.Biome.Ocean,
                });
                CreatureManager.Instance.AddCreature(new CustomCreature(LuminousLooker, true, LuminousLooker_1));
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom location: {e}");
            }
        }
        /// <summary>
        /// Adds a buildable piece to the Hammer's Crafting category from the bundle prefab
        /// ArtisanForge_RtD. It runs before AddItems. Its requirements name items only by string,
        /// so nothing here checks that those items exist.
        /// </summary>
        private void RtDForge()
        {
            try
            {
                PieceConfig ForgeRtD = new PieceConfig
                {
                    PieceTable = "Hammer",
                    Category = "Crafting",
                    AllowedInDungeons = false
                };
                // Recover true returns the listed materials when the piece is deconstructed: 30
                // CinderWood_RtD, 30 BurningGland_RtD and 20 DragonCore_RtD.
                ForgeRtD.AddRequirement(new RequirementConfig { Item = "CinderWood_RtD", Amount = 30, Recover = true });
                ForgeRtD.AddRequirement(new RequirementConfig { Item = "BurningGland_RtD", Amount = 30, Recover = true });
                ForgeRtD.AddRequirement(new RequirementConfig { Item = "DragonCore_RtD", Amount = 20, Recover = true });
                // Built from the bundle by asset name, with false for Jotunn's reference fixing.
                CustomPiece RtDForge = new CustomPiece(MyAssets, "ArtisanForge_RtD", false, ForgeRtD);
                PieceManager.Instance.AddPiece(RtDForge);
            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom piece: {e}");
            }
        }

        /// <summary>
        /// Registers two cooking conversions, the bundle's items and one pickable prefab. One try
        /// block covers all of it, so a failure part way stops every registration after it, while
        /// earlier ones stay.
        /// </summary>
        private void AddItems()
        {
            try
            {
                // Raw Dragon Boar meat turns into cooked meat after 20 seconds on the iron cooking
                // station. The Fae Wolf conversion below is identical apart from the item names.
                CookingConversionConfig DragonBoarMeatConversion = new CookingConversionConfig
                {
                    FromItem = "DragonBoarMeat_RtD",
                    ToItem = "CookedDragonBoarMeat_RtD",
                    Station = CookingStations.IronCookingStation,
                    CookTime = 20f,
                };

                // The config is wrapped in a CustomItemConversion and handed to ItemManager. The
                // config object is not used after this.
                ItemManager.Instance.AddItemConversion(new CustomItemConversion(DragonBoarMeatConversion));

                CookingConversionConfig FaeWolfMeatConversion = new CookingConversionConfig
                {
                    FromItem = "FaeWolfMeat_RtD",
                    ToItem = "CookedFaeWolfMeat_RtD",
                    Station = CookingStations.IronCookingStation,
                    CookTime = 20f,
                };

                ItemManager.Instance.AddItemConversion(new CustomItemConversion(FaeWolfMeatConversion));

                // Every item below follows the same steps: load the prefab by name and wrap it in
                // a CustomItem without reference fixing. A name that is not in the bundle yields a
                // null prefab.
                var BurningGland = MyAssets.LoadAsset<GameObject>("BurningGland_RtD");
                CustomItem Gland1 = new CustomItem(BurningGland, false);
                ItemManager.Instance.AddItem(Gland1);

                var DemonHorn = MyAssets.LoadAsset<GameObject>("DemonHorn_RtD");
                CustomItem Horn1 = new CustomItem(DemonHorn, false);
                ItemManager.Instance.AddItem(Horn1);

                var DragonCore = MyAssets.LoadAsset<GameObject>("DragonCore_RtD");
                CustomItem Core1 = new CustomItem(DragonCore, false);
                ItemManager.Instance.AddItem(Core1);

                var DragonEgg = MyAssets.LoadAsset<GameObject>("DragonEgg_RtD");
                CustomItem Egg1 = new CustomItem(DragonEgg, false);
                ItemManager.Instance.AddItem(Egg1);

                // The egg pickable is registered as a plain prefab rather than an item, with
                // reference fixing on.
                var EggPickable = new CustomPrefab(MyAssets, "Pickable_DragonEgg_RtD", true);
                PrefabManager.Instance.AddPrefab(EggPickable);

                var Hatchling = MyAssets.LoadAsset<GameObject>("TrophyHatchling_RtD");
                CustomItem Hatch1 = new CustomItem(Hatchling, false);
                ItemManager.Instance.AddItem(Hatch1);

                

                var DemonHide = MyAssets.LoadAsset<GameObject>("DemonHide_RtD");
                CustomItem DemonHide_1 = new CustomItem(DemonHide, false);
                ItemManager.Instance.AddItem(DemonHide_1);

                var DragonBoarMeat_RtD = MyAssets.LoadAsset<GameObject>("DragonBoarMeat_RtD");
                CustomItem DragonBoarMeat_1 = new CustomItem(DragonBoarMeat_RtD, false);
                ItemManager.Instance.AddItem(DragonBoarMeat_1);

                var CookedDragonBoarMeat_RtD = MyAssets.LoadAsset<GameObject>("CookedDragonBoarMeat_RtD");
                CustomItem CookedDragonBoarMeat_1 = new CustomItem(CookedDragonBoarMeat_RtD, false);
                ItemManager.Instance.AddItem(CookedDragonBoarMeat_1);

                var FaeNectar_RtD = MyAssets.LoadAsset<GameObject>("FaeNectar_RtD");
                CustomItem FaeNectar_1 = new CustomItem(FaeNectar_RtD, false);
                ItemManager.Instance.AddItem(FaeNectar_1);

                var FaeSeed_RtD = MyAssets.LoadAsset<GameObject>("FaeSeed_RtD");
                CustomItem FaeSeed_1 = new CustomItem(FaeSeed_RtD, false);
                ItemManager.Instance.AddItem(FaeSeed_1);

                var FaeTrophyWolf_RtD = MyAssets.LoadAsset<GameObject>("FaeTrophyWolf_RtD");
                CustomItem FaeTrophyWolf_1 = new CustomItem(FaeTrophyWolf_RtD, false);
                ItemManager.Instance.AddItem(FaeTrophyWolf_1);

                var FaeWolfFang_RtD = MyAssets.LoadAsset<GameObject>("FaeWolfFang_RtD");
                CustomItem FaeWolfFang_1 = new CustomItem(FaeWolfFang_RtD, false);
                ItemManager.Instance.AddItem(FaeWolfFang_1);

                var FaeWolfMeat_RtD = MyAssets.LoadAsset<GameObject>("FaeWolfMeat_RtD");
                CustomItem FaeWolfMeat_1 = new CustomItem(FaeWolfMeat_RtD, false);
                ItemManager.Instance.AddItem(FaeWolfMeat_1);

                var FaeWolfPelt_RtD = MyAssets.LoadAsset<GameObject>("FaeWolfPelt_RtD");
                CustomItem FaeWolfPelt_1 = new CustomItem(FaeWolfPelt_RtD, false);
                ItemManager.Instance.AddItem(FaeWolfPelt_1);

                var FairySilk_RtD = MyAssets.LoadAsset<GameObject>("FairySilk_RtD");
                CustomItem FairySilk_1 = new CustomItem(FairySilk_RtD, false);
                ItemManager.Instance.AddItem(FairySilk_1);

                var TrophyDragonKing_RtD = MyAssets.LoadAsset<GameObject>("TrophyDragonKing_RtD");
                CustomItem TrophyDragonKing_1 = new CustomItem(TrophyDragonKing_RtD, false);
                ItemManager.Instance.AddItem(TrophyDragonKing_1);

                var TrophySpirit_RtD = MyAssets.LoadAsset<GameObject>("TrophySpirit_RtD");
                CustomItem TrophySpirit_1 = new CustomItem(TrophySpirit_RtD, false);
                ItemManager.Instance.AddItem(TrophySpirit_1);

                var CookedFaeWolfMeat = MyAssets.LoadAsset<GameObject>("CookedFaeWolfMeat_RtD");
                CustomItem CookedFaeWolfMeat_1 = new CustomItem(CookedFaeWolfMeat, false);
                ItemManager.Instance.AddItem(CookedFaeWolfMeat_1);

                var SpiritHeart = MyAssets.LoadAsset<GameObject>("SpiritHeart_RtD");
                CustomItem SpiritHeart_1 = new CustomItem(SpiritHeart, false);
                ItemManager.Instance.AddItem(SpiritHeart_1);



            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom Item: {e}");
            }
        }

        /// <summary>
        /// Registers four effect prefabs through PrefabManager, each with reference fixing. Awake
        /// runs this after the items and before any creature is added.
        /// </summary>
        private void AddFX()
        {
            try
            {
                var NovaRing = new CustomPrefab(MyAssets, "fx_DvergerMage_Nova_ring_RtD", true);
                PrefabManager.Instance.AddPrefab(NovaRing);
                var SpiritSlam = new CustomPrefab(MyAssets, "fx_eikthyr_stomp_RtD", true);
                PrefabManager.Instance.AddPrefab(SpiritSlam);
                var Elec = new CustomPrefab(MyAssets, "elextricvfx_RtD", true);
                PrefabManager.Instance.AddPrefab(Elec);
                var crit = new CustomPrefab(MyAssets, "fx_crit_RtD", true);
                PrefabManager.Instance.AddPrefab(crit);
                

            }
            catch (Exception e)
            {
                Logger.LogWarning($"Exception caught while adding custom FX: {e}");
            }
        }

        /// <summary>
        /// Registers twenty-four attack-related prefabs through PrefabManager, each loaded by name
        /// with reference fixing. Like AddFX, this runs regardless of the config flags, so these
        /// prefabs stay registered even when a creature group is disabled.
        /// </summary>
        private void AddProjectiles()
        {
            try
            {
                var Demon = new CustomPrefab(MyAssets, "DemonProjectile_RtD", true);
                PrefabManager.Instance.AddPrefab(Demon);
                var Bomb = new CustomPrefab(MyAssets, "bilebomb_projectile_RtD", true);
                PrefabManager.Instance.AddPrefab(Bomb);
                var BoneBow = new CustomPrefab(MyAssets, "arbalest_projectile_bone_RtD", true);
                PrefabManager.Instance.AddPrefab(BoneBow);
                var DemonNova = new CustomPrefab(MyAssets, "DemonAOEAttack_RtD", true);
                PrefabManager.Instance.AddPrefab(DemonNova);

                var NecroNoVa = new CustomPrefab(MyAssets, "DvergerStaffNova_aoe_RtD", true);
                PrefabManager.Instance.AddPrefab(NecroNoVa);
                var WizardBall = new CustomPrefab(MyAssets, "WizardProjectile1_RtD", true);
                PrefabManager.Instance.AddPrefab(WizardBall);
                var WizBomb = new CustomPrefab(MyAssets, "WizardProjectile2_RtD", true);
                PrefabManager.Instance.AddPrefab(WizBomb);
                var WizStrike = new CustomPrefab(MyAssets, "WizardProjectile3_RtD", true);
                PrefabManager.Instance.AddPrefab(WizStrike);
                var Meteor1 = new CustomPrefab(MyAssets, "spawn_meteors1_RtD", true);
                PrefabManager.Instance.AddPrefab(Meteor1);
                var Meteor2 = new CustomPrefab(MyAssets, "spawn_meteors2_RtD", true);
                PrefabManager.Instance.AddPrefab(Meteor2);

                var Holy1 = new CustomPrefab(MyAssets, "PriestProjectile_RtD", true);
                PrefabManager.Instance.AddPrefab(Holy1);
                var Elemental = new CustomPrefab(MyAssets, "ProjectileElemental_RtD", true);
                PrefabManager.Instance.AddPrefab(Elemental);
                var Block = new CustomPrefab(MyAssets, "DvergerStaffBlocker_projectile1_RtD", true);
                PrefabManager.Instance.AddPrefab(Block);
                var Gob = new CustomPrefab(MyAssets, "GoblinSpear_projectile_RtD", true);
                PrefabManager.Instance.AddPrefab(Gob);
                var SpBeam = new CustomPrefab(MyAssets, "projectile_spiritbeam_RtD", true);
                PrefabManager.Instance.AddPrefab(SpBeam);
                var SpBall = new CustomPrefab(MyAssets, "spirit_root_projectile_RtD", true);
                PrefabManager.Instance.AddPrefab(SpBall);
                var IceBarrage = new CustomPrefab(MyAssets, "staff_iceshard_projectile1_RtD", true);
                PrefabManager.Instance.AddPrefab(IceBarrage);
                var IceStorm1 = new CustomPrefab(MyAssets, "projectile_meteor1_RtD", true);
                PrefabManager.Instance.AddPrefab(IceStorm1);
                var IceStorm2 = new CustomPrefab(MyAssets, "projectile_meteor2_RtD", true);
                PrefabManager.Instance.AddPrefab(IceStorm2);
                var IceStorm3 = new CustomPrefab(MyAssets, "projectile_meteor3_RtD", true);
                PrefabManager.Instance.AddPrefab(IceStorm3);
                
                var IceBomb1 = new CustomPrefab(MyAssets, "spawn_meteorsIce1_RtD", true);
                PrefabManager.Instance.AddPrefab(IceBomb1);
                var IceBomb2 = new CustomPrefab(MyAssets, "spawn_meteorsIce2_RtD", true);
                PrefabManager.Instance.AddPrefab(IceBomb2);
                var IceBomb3 = new CustomPrefab(MyAssets, "spawn_meteorsIce3_RtD", true);
                PrefabManager.Instance.AddPrefab(IceBomb3);
                var BoltStorm = new CustomPrefab(MyAssets, "spawn_meteorslightening_RtD", true);
                PrefabManager.Instance.AddPrefab(BoltStorm);


            }
            catch (Exception e)
            {
                // Everything runs in one try block. An exception stops the prefabs after it, while
                // those already added stay registered.
                Logger.LogWarning($"Exception caught while adding custom Projectiles: {e}");
            }
        }


    }

}
