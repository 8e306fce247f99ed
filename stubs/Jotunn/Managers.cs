// Stand-in for the Jotunn library's managers. Each keeps what it accepts, found again by its name,
// refuses a name it already holds, and logs one line with the fields the game uses for each thing it
// accepts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Jotunn.Entities;

namespace Jotunn.Managers
{
    /// <summary>The things of one kind that a manager accepted, by name, in the order they came.</summary>
    public class Registry<T> where T : class
    {
        private readonly Dictionary<string, T> byName = new Dictionary<string, T>();
        private readonly List<T> all = new List<T>();
        private readonly string kind;

        internal Registry(string kind)
        {
            this.kind = kind;
        }

        public IReadOnlyList<T> All => all;

        public T Get(string name) => byName.TryGetValue(name, out var thing) ? thing : null;

        internal bool Add(string name, T thing, string fields)
        {
            if (byName.ContainsKey(name))
            {
                Logger.LogWarning($"{kind} {name} already added");
                return false;
            }
            byName[name] = thing;
            all.Add(thing);
            Logger.LogInfo($"Added {kind} {name}{fields}");
            return true;
        }
    }

    public class CreatureManager
    {
        public static CreatureManager Instance { get; internal set; } = new CreatureManager();

        public Registry<CustomCreature> Creatures { get; } = new Registry<CustomCreature>("creature");

        /// <summary>
        /// This stub refuses a creature only when its name is already held. The library first
        /// checks that the creature is valid and refuses an invalid one with a warning.
        /// </summary>
        public bool AddCreature(CustomCreature customCreature)
        {
            var config = customCreature.Config;
            return Creatures.Add(customCreature.Name, customCreature,
                $": display name {config.Name}, faction {config.Faction}, cumulative level effects {config.UseCumulativeLevelEffects}" +
                string.Concat(config.SpawnConfigs.Select(spawn =>
                    $"; spawns in {spawn.Biome} every {spawn.SpawnInterval} s at {spawn.SpawnChance} %, distance {spawn.SpawnDistance}, " +
                    $"at most {spawn.MaxSpawned}, up to level {spawn.MaxLevel}, by day {spawn.SpawnAtDay}, by night {spawn.SpawnAtNight}, " +
                    $"up to altitude {spawn.MaxAltitude}")));
        }
    }

    public class ZoneManager
    {
        public static ZoneManager Instance { get; internal set; } = new ZoneManager();

        public Registry<CustomLocation> Locations { get; } = new Registry<CustomLocation>("location");

        public static Heightmap.Biome AnyBiomeOf(params Heightmap.Biome[] biomes) =>
            biomes.Aggregate((Heightmap.Biome)0, (any, biome) => any | biome);

        public bool AddCustomLocation(CustomLocation customLocation)
        {
            var config = customLocation.Config;
            return Locations.Add(customLocation.Name, customLocation,
                $": biome {config.Biome}, area {config.BiomeArea}, quantity {config.Quantity}, altitude {config.MinAltitude} to {config.MaxAltitude}, " +
                $"radius {config.ExteriorRadius}, spacing {config.MinDistanceFromSimilar}, terrain delta {config.MaxTerrainDelta}, " +
                $"forest {config.ForestTresholdMin} to {config.ForestTrasholdMax}, clear area {config.ClearArea}, " +
                $"slope rotation {config.SlopeRotation}, prioritized {config.Priotized}");
        }
    }

    public class ItemManager
    {
        public static ItemManager Instance { get; internal set; } = new ItemManager();

        public Registry<CustomItem> Items { get; } = new Registry<CustomItem>("item");

        public Registry<CustomItemConversion> Conversions { get; } = new Registry<CustomItemConversion>("item conversion");

        /// <summary>
        /// An item here is refused only for a name already held. The library also refuses an item
        /// that is not valid.
        /// </summary>
        public bool AddItem(CustomItem customItem) => Items.Add(customItem.Name, customItem, "");

        public bool AddItemConversion(CustomItemConversion itemConversion) =>
            Conversions.Add(itemConversion.Name, itemConversion,
                $": at {itemConversion.Config.Station} in {itemConversion.Config.CookTime} s");
    }

    public class PrefabManager
    {
        public static PrefabManager Instance { get; internal set; } = new PrefabManager();

        public Registry<CustomPrefab> Prefabs { get; } = new Registry<CustomPrefab>("prefab");

        public bool AddPrefab(CustomPrefab customPrefab) =>
            customPrefab.Prefab != null && Prefabs.Add(customPrefab.Name, customPrefab, "");
    }

    public class PieceManager
    {
        public static PieceManager Instance { get; internal set; } = new PieceManager();

        public Registry<CustomPiece> Pieces { get; } = new Registry<CustomPiece>("piece");

        public bool AddPiece(CustomPiece customPiece)
        {
            var config = customPiece.Config;
            return customPiece.Prefab != null && Pieces.Add(customPiece.Name, customPiece,
                $": table {config.PieceTable}, category {config.Category}, allowed in dungeons {config.AllowedInDungeons}, requires " +
                string.Join(", ", config.Requirements.Select(r => $"{r.Item} {r.Amount} (recovered {r.Recover})")));
        }
    }

    public class LocalizationManager
    {
        private readonly Dictionary<Assembly, CustomLocalization> localizations = new Dictionary<Assembly, CustomLocalization>();

        public static LocalizationManager Instance { get; internal set; } = new LocalizationManager();

        /// <summary>The one localization of the calling plugin's assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomLocalization GetLocalization()
        {
            var assembly = Assembly.GetCallingAssembly();
            if (!localizations.TryGetValue(assembly, out var localization))
                localizations[assembly] = localization = new CustomLocalization(assembly.GetName().Name);
            return localization;
        }
    }

    public class ConfigurationSynchronizationEventArgs : EventArgs
    {
        public bool InitialSynchronization { get; set; }
    }

    public class SynchronizationManager
    {
        private bool synchronized;

        public static SynchronizationManager Instance { get; private set; } = new SynchronizationManager();

        public static event EventHandler<ConfigurationSynchronizationEventArgs> OnConfigurationSynchronized;

        /// <summary>What the game side calls when a server's configuration arrives.</summary>
        public void ReceiveServerConfiguration()
        {
            OnConfigurationSynchronized?.Invoke(this, new ConfigurationSynchronizationEventArgs { InitialSynchronization = !synchronized });
            synchronized = true;
        }

        internal static void Reset()
        {
            Instance = new SynchronizationManager();
            OnConfigurationSynchronized = null;
        }
    }
}
