// Stand-in for the Jotunn library's utilities: loading an asset bundle embedded in a plugin assembly,
// the network compatibility attribute, and the configuration manager's entry attributes.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Jotunn.Utils
{
    public static class AssetUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AssetBundle LoadAssetBundleFromResources(string bundleName) =>
            LoadAssetBundleFromResources(bundleName, Assembly.GetCallingAssembly());

        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            var resourceName = resourceAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(bundleName));
            if (resourceName == null)
            {
                Logger.LogError($"AssetBundle {bundleName} not found in assembly manifest of {resourceAssembly.GetName().Name}");
                return null;
            }
            using (var stream = resourceAssembly.GetManifestResourceStream(resourceName))
                return AssetBundle.LoadFromStream(stream);
        }

        internal static GameObject LoadPrefab(AssetBundle assetBundle, string assetName)
        {
            var prefab = assetBundle.LoadAsset<GameObject>(assetName);
            if (prefab == null)
                Logger.LogWarning($"Prefab {assetName} not found in the asset bundle, not registered");
            return prefab;
        }
    }

    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod = 1
    }

    public enum VersionStrictness
    {
        Minor = 2
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : Attribute
    {
        public NetworkCompatibilityAttribute(CompatibilityLevel enforceModOnClients, VersionStrictness enforceSameVersion)
        {
        }
    }
}

/// <summary>How the configuration manager lists an entry, and whether only an admin may change it.</summary>
public sealed class ConfigurationManagerAttributes
{
    public bool? IsAdminOnly;
    public int? Order;
}
