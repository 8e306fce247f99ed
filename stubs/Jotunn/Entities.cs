// Stand-in for the Jotunn library's entities: what a plugin hands to the managers, each found again
// by its name.
using System.Collections.Generic;
using Jotunn.Configs;
using Jotunn.Utils;
using Newtonsoft.Json;
using UnityEngine;

namespace Jotunn.Entities
{
    public class CustomCreature
    {
        /// <summary>
        /// fixReference is ignored here and in the other constructors, unlike Jotunn, which
        /// replaces the prefab's mock references with the game's own objects when it is true.
        /// </summary>
        public CustomCreature(GameObject creaturePrefab, bool fixReference, CreatureConfig creatureConfig)
        {
            Prefab = creaturePrefab;
            Config = creatureConfig;
        }

        public GameObject Prefab { get; }
        public CreatureConfig Config { get; }
        public string Name => Prefab.name;
    }

    public class CustomLocation
    {
        public CustomLocation(GameObject exteriorPrefab, bool fixReference, LocationConfig locationConfig)
        {
            Prefab = exteriorPrefab;
            Config = locationConfig;
        }

        public GameObject Prefab { get; }
        public LocationConfig Config { get; }
        public string Name => Prefab.name;
    }

    public class CustomItem
    {
        public CustomItem(GameObject itemPrefab, bool fixReference)
        {
            Prefab = itemPrefab;
        }

        public GameObject Prefab { get; }
        public string Name => Prefab.name;
    }

    public class CustomItemConversion
    {
        public CustomItemConversion(CookingConversionConfig config)
        {
            Config = config;
        }

        public CookingConversionConfig Config { get; }
        public string Name => $"{Config.FromItem} -> {Config.ToItem}";
    }

    public class CustomPrefab
    {
        public CustomPrefab(AssetBundle assetBundle, string assetName, bool fixReference)
        {
            Name = assetName;
            Prefab = AssetUtils.LoadPrefab(assetBundle, assetName);
        }

        public string Name { get; }
        public GameObject Prefab { get; }
    }

    public class CustomPiece
    {
        public CustomPiece(AssetBundle assetBundle, string assetName, bool fixReference, PieceConfig pieceConfig)
        {
            Name = assetName;
            Prefab = AssetUtils.LoadPrefab(assetBundle, assetName);
            Config = pieceConfig;
        }

        public string Name { get; }
        public GameObject Prefab { get; }
        public PieceConfig Config { get; }
    }

    /// <summary>The translations of one plugin assembly, by language; a later key replaces an earlier one.</summary>
    public class CustomLocalization
    {
        private readonly Dictionary<string, Dictionary<string, string>> languages = new Dictionary<string, Dictionary<string, string>>();
        private readonly string sourceName;

        internal CustomLocalization(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void AddTranslation(ref string language, Dictionary<string, string> translations)
        {
            if (!languages.TryGetValue(language, out var table))
                languages[language] = table = new Dictionary<string, string>();
            foreach (var translation in translations)
                table[translation.Key] = translation.Value;
            Logger.LogInfo($"Added {translations.Count} {language} translations for {sourceName} ({table.Count} {language} keys in all)");
        }

        public void AddJsonFile(string language, string fileContent) =>
            AddTranslation(ref language, JsonConvert.DeserializeObject<Dictionary<string, string>>(fileContent));

        public IReadOnlyDictionary<string, string> GetTranslations(string language) =>
            languages.TryGetValue(language, out var table) ? table : new Dictionary<string, string>();
    }
}
