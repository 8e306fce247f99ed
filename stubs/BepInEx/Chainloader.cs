// Stand-in for BepInEx's Chainloader: the loader's start. It loads every given class that carries
// [BepInPlugin], the plugins it depends on first, the rest by GUID with the newest version first
// where a GUID repeats, each on its own GameObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        private static readonly ManualLogSource Log = new ManualLogSource("BepInEx");

        public static List<BaseUnityPlugin> Plugins { get; } = new List<BaseUnityPlugin>();

        public static void Start(string gameFolder, IEnumerable<Type> pluginTypes)
        {
            Paths.ConfigPath = Path.Combine(gameFolder, "BepInEx", "config");
            Plugins.Clear();
            var plugins = pluginTypes.Select(type => (Type: type, Info: type.GetCustomAttribute<BepInPlugin>()))
                .Where(plugin => plugin.Info != null)
                .OrderBy(plugin => plugin.Info.GUID, StringComparer.Ordinal)
                .ThenByDescending(plugin => plugin.Info.Version)
                .ToList();
            var ordered = new List<(Type Type, BepInPlugin Info)>();
            var visited = new HashSet<Type>();
            void Visit((Type Type, BepInPlugin Info) plugin)
            {
                if (!visited.Add(plugin.Type))
                    return;
                foreach (var dependency in plugin.Type.GetCustomAttributes<BepInDependency>())
                    plugins.Where(p => p.Info.GUID == dependency.DependencyGUID).ToList().ForEach(Visit);
                ordered.Add(plugin);
            }
            plugins.ForEach(Visit);

            foreach (var (type, info) in ordered)
            {
                Log.LogInfo($"Loading [{info.Name} {info.Version}]");
                Plugins.Add((BaseUnityPlugin)new GameObject(info.Name).AddComponent(type));
            }
        }
    }
}
