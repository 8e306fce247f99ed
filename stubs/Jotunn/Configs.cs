// Stand-in for the Jotunn library's configs, with the library's defaults (the misspelt names are the
// library's own).
using System.Collections.Generic;

namespace Jotunn.Configs
{
    public class CreatureConfig
    {
        private readonly List<SpawnConfig> spawnConfigs = new List<SpawnConfig>();

        /// <summary>The display name; the prefab keeps its own name.</summary>
        public string Name { get; set; }
        public Character.Faction Faction { get; set; }
        public bool UseCumulativeLevelEffects { get; set; }
        public IReadOnlyList<SpawnConfig> SpawnConfigs => spawnConfigs;

        public void AddSpawnConfig(SpawnConfig spawnConfig) => spawnConfigs.Add(spawnConfig);
    }

    public class SpawnConfig
    {
        public float SpawnInterval { get; set; } = 4f;
        public float SpawnChance { get; set; } = 100f;
        public float SpawnDistance { get; set; } = 10f;
        public int MaxSpawned { get; set; } = 1;
        public int MaxLevel { get; set; } = 1;
        public bool SpawnAtDay { get; set; } = true;
        public bool SpawnAtNight { get; set; } = true;
        public float MaxAltitude { get; set; } = 1000f;
        public Heightmap.Biome Biome { get; set; }
    }

    public class LocationConfig
    {
        public Heightmap.Biome Biome { get; set; }
        public Heightmap.BiomeArea BiomeArea { get; set; } = Heightmap.BiomeArea.Everything;
        public float ExteriorRadius { get; set; } = 10f;
        public float ForestTresholdMin { get; set; } = 0f;
        public float ForestTrasholdMax { get; set; } = 1f;
        public float MinAltitude { get; set; } = -1000f;
        public float MaxAltitude { get; set; } = 1000f;
        public float MaxTerrainDelta { get; set; } = 2f;
        public float MinDistanceFromSimilar { get; set; } = 0f;
        public int Quantity { get; set; }
        public bool ClearArea { get; set; }
        public bool SlopeRotation { get; set; }
        public bool Priotized { get; set; }
    }

    public class PieceConfig
    {
        private readonly List<RequirementConfig> requirements = new List<RequirementConfig>();

        public string PieceTable { get; set; }
        public string Category { get; set; }
        public bool AllowedInDungeons { get; set; }
        public IReadOnlyList<RequirementConfig> Requirements => requirements;

        public void AddRequirement(RequirementConfig requirementConfig) => requirements.Add(requirementConfig);
    }

    public class RequirementConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; } = 1;
        public bool Recover { get; set; }
    }

    public class CookingConversionConfig
    {
        public string FromItem { get; set; }
        public string ToItem { get; set; }
        public string Station { get; set; }
        public float CookTime { get; set; } = 10f;
    }

    public static class CookingStations
    {
        public const string IronCookingStation = "piece_cookingstation_iron";
    }
}
