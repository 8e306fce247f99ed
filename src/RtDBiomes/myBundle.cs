/*
 * Registers five custom sea creatures with Jotunn when the BepInEx plugin starts. Awake runs the
 * single setup routine, which loads one embedded asset bundle and then, for each creature, loads
 * its prefab, fills in a CreatureConfig with the SeaMonsters faction and one ocean spawn rule, and
 * hands the result to CreatureManager. All five registrations share one try block, so an exception
 * in any creature's block skips the creatures after it, and only a warning is logged.
 */
namespace RtDBiomes {
    using BepInEx;
    using BepInEx.Logging;
    using Jotunn.Entities;
    using Jotunn.Managers;
    using Jotunn.Utils;
    using Jotunn.Configs;
    using System;
    using UnityEngine;
    
    /// <summary>
    /// Under EveryoneMustHaveMod with Minor strictness, every client and the server need the mod,
    /// and major and minor versions must match: 1.0.9 works with 1.0.10 but not with 1.1.0.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]

    public class myBundle : BaseUnityPlugin
    {
        public const string PluginGUID = "Dalraro.RtDMonsters";
        public const string PluginName = "RtDMonsters";
        public const string PluginVersion = "1.0.9";
        internal static ManualLogSource Log;
        public AssetBundle MyAssets;
        
        /// <summary>
        /// Unity calls Awake once when the plugin loads, so the creatures are registered before a
        /// world is entered.
        /// </summary>
        private void Awake()
        {
            // loads assets for new creatures and spawns
            AddCustomCreaturesAndSpawns();
        }
        
        // loads assets for new creatures and spawns
        private void AddCustomCreaturesAndSpawns()
        {

        // Load Mob Items From AssetBundle
        AssetBundle MobAssets = AssetUtils.LoadAssetBundleFromResources("monsterproject");

            // Load prefab from loaded asset bundle. 
            try
            { 
                // --- BONE SQUID ---//
                GameObject _BoneSquid = MobAssets.LoadAsset<GameObject>("BoneSquid_RtD");
                // Cumulative level effects stack each star level's visual effects on top of the
                // lower levels' effects, up to MaxLevel 5.
                CreatureConfig cfgBS = new CreatureConfig();
                cfgBS.Name = "BoneSquid";
                cfgBS.Faction = Character.Faction.SeaMonsters;
                cfgBS.UseCumulativeLevelEffects = true;
                // Night-only rule: a spawn check every 650 seconds with an 8 percent chance, at
                // most one at a time, and only at or below sea level in the Ocean biome.
                cfgBS.AddSpawnConfig(new SpawnConfig()
                    {
                        SpawnDistance = 100,
                        SpawnInterval = 650,
                        SpawnChance = 8,
                        SpawnAtNight = true,
                        SpawnAtDay = false,
                        MaxSpawned = 1,
                        MaxLevel = 5,
                        MaxAltitude = 0,
                        Biome = Heightmap.Biome.Ocean
                    }
                    );
                // The true flag asks Jotunn to resolve mock references inside the prefab before it
                // is registered.
                CreatureManager.Instance.AddCreature(new CustomCreature(_BoneSquid, true, cfgBS));

                // --- MURKPOD --- //
                GameObject _MurkPod = MobAssets.LoadAsset<GameObject>("MurkPod_RtD");
                CreatureConfig cfgMP = new CreatureConfig();
                cfgMP.Name = "MurkPod";
                cfgMP.Faction = Character.Faction.SeaMonsters;
                cfgMP.UseCumulativeLevelEffects = true;
                // Same numbers as the squid, but the day and night flags keep their defaults, so
                // the time of day does not limit the spawn.
                cfgMP.AddSpawnConfig(new SpawnConfig()
                    {
                        SpawnDistance = 100,
                        SpawnInterval = 650,
                        SpawnChance = 8,
                        MaxSpawned = 1,
                        MaxLevel = 5,
                        MaxAltitude = 0,
                        Biome = Heightmap.Biome.Ocean
                    }
                    );
                CreatureManager.Instance.AddCreature(new CustomCreature(_MurkPod, true, cfgMP));

                
                // --- BONE FISH --- //
                
                GameObject _BoneFish = MobAssets.LoadAsset<GameObject>("BoneFish_RtD");
                CreatureConfig cfgBone = new CreatureConfig();
                cfgBone.Name = "BoneFish";
                cfgBone.Faction = Character.Faction.SeaMonsters;
                cfgBone.UseCumulativeLevelEffects = true;
                // Checks less often (850 seconds) but with nearly double the chance (15 percent),
                // so it should turn up more often than the 650-second, 8 percent creatures.
                cfgBone.AddSpawnConfig(new SpawnConfig()
                    {
                        SpawnDistance = 100,
                        SpawnInterval = 850,
                        SpawnChance = 15,
                        MaxSpawned = 1,
                        MaxLevel = 5,
                        MaxAltitude = 0,
                        Biome = Heightmap.Biome.Ocean
                    }
                    );
                CreatureManager.Instance.AddCreature(new CustomCreature(_BoneFish, true, cfgBone));
                
                // --- Shark --- //
                
                GameObject _Shark = MobAssets.LoadAsset<GameObject>("Shark_RtD");
                // The config name differs from the prefab name here, and spawns are the rarest of
                // the five, with an 8 percent chance every 1050 seconds.
                CreatureConfig cfgGreatWhite = new CreatureConfig();
                cfgGreatWhite.Name = "Great White";
                cfgGreatWhite.Faction = Character.Faction.SeaMonsters;
                cfgGreatWhite.UseCumulativeLevelEffects = true;
                cfgGreatWhite.AddSpawnConfig(new SpawnConfig()
                    {
                        SpawnDistance = 100,
                        SpawnInterval = 1050,
                        SpawnChance = 8,
                        MaxSpawned = 1,
                        MaxLevel = 5,
                        MaxAltitude = 0,
                        Biome = Heightmap.Biome.Ocean
                    }
                    );
                CreatureManager.Instance.AddCreature(new CustomCreature(_Shark, true, cfgGreatWhite));
                
                // --- Lumainous Looker --- //
                
                GameObject _Looker = MobAssets.LoadAsset<GameObject>("LuminousLooker_RtD");
                CreatureConfig cfgLooker = new CreatureConfig();
                cfgLooker.Name = "The Looker";
                cfgLooker.Faction = Character.Faction.SeaMonsters;
                cfgLooker.UseCumulativeLevelEffects = true;
                cfgLooker.AddSpawnConfig(new SpawnConfig()
                    {
                        SpawnDistance = 100,
                        SpawnInterval = 650,
                        SpawnChance = 8,
                        SpawnAtNight = true,
                        SpawnAtDay = false,
                        MaxSpawned = 1,
                        MaxLevel = 5,
                        MaxAltitude = 0,
                        Biome = Heightmap.Biome.Ocean
                    }
                    );
                CreatureManager.Instance.AddCreature(new CustomCreature(_Looker, true, cfgLooker));
                
            }
            catch (Exception e)
            {
                // Uses the base plugin's instance Logger to record the exception without
                // rethrowing, so the plugin keeps loading.
                Logger.LogWarning($"Exception caught while Spawns: {e}");
            }
            
        }
    }
}
