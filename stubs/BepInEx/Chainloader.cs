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
            var plugins = pluginTypes.Where(type => type.GetCustomAttribute<BepInPlugin>() != null)
                .OrderBy(type => type.GetCustomAttribute<BepInPlugin>().GUID, StringComparer.Ordinal)
                .ThenByDescending(type => type.GetCustomAttribute<BepInPlugin>().Version)
                .ToList();
            var ordered = new List<Type>();
            var visited = new HashSet<Type>();
            void Visit(Type type)
            {
                if (!visited.Add(type))
                    return;
                foreach (var dependency in type.GetCustomAttributes<BepInDependency>())
                    plugins.Where(p => p.GetCustomAttribute<BepInPlugin>().GUID == dependency.DependencyGUID).ToList().ForEach(Visit);
                ordered.Add(type);
            }
            plugins.ForEach(Visit);

            foreach (var type in ordered)
            {
                var info = type.GetCustomAttribute<BepInPlugin>();
                Log.LogInfo($"Loading [{info.Name} {info.Version}]");
                Plugins.Add((BaseUnityPlugin)new GameObject(info.Name).AddComponent(type));
            }
        }
    }
}
