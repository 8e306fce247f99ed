// Stand-in for BepInEx's configuration: a .cfg file of [Section] blocks holding "Key = value" lines.
// Bind takes the file's value where there is one and it reads as the entry's type, else the default
// (with a warning for a value that doesn't read); Save writes every bound entry with
// its description and default as comments, and keeps the entries read from the file that nothing
// bound, with their comments (another plugin with the same GUID shares the file).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using BepInEx.Logging;

namespace BepInEx.Configuration
{
    public class ConfigDescription
    {
        /// <summary>
        /// The acceptableValues argument is dropped here, unlike BepInEx, which keeps it as
        /// AcceptableValues and clamps or checks values set on the entry against it.
        /// </summary>
        public ConfigDescription(string description, object acceptableValues = null, params object[] tags)
        {
            Description = description;
            Tags = tags;
        }

        public string Description { get; }
        public object[] Tags { get; }
    }

    public abstract class ConfigEntryBase
    {
        internal ConfigEntryBase(string section, string key, object defaultValue, ConfigDescription description)
        {
            Section = section;
            Key = key;
            DefaultValue = defaultValue;
            Description = description;
        }

        public string Section { get; }
        public string Key { get; }
        public object DefaultValue { get; }
        public ConfigDescription Description { get; }
        public abstract object BoxedValue { get; }
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private readonly ConfigFile file;
        private T value;

        internal ConfigEntry(ConfigFile file, string section, string key, T value, ConfigDescription description)
            : base(section, key, value, description)
        {
            this.file = file;
            this.value = value;
        }

        public T Value
        {
            get => value;
            // Saves even when the value is unchanged and raises no event, unlike BepInEx, which
            // returns early on an equal value and otherwise raises SettingChanged before saving.
            set
            {
                this.value = value;
                if (file.SaveOnConfigSet)
                    file.Save();
            }
        }

        public override object BoxedValue => value;
    }

    public class ConfigFile
    {
        private static readonly ManualLogSource Log = new ManualLogSource("BepInEx");
        private readonly string path;
        private readonly List<ConfigEntryBase> entries = new List<ConfigEntryBase>();
        private readonly Dictionary<(string Section, string Key), (List<string> Comments, string Value)> unbound =
            new Dictionary<(string, string), (List<string>, string)>();

        public ConfigFile(string configPath)
        {
            path = configPath;
            if (!File.Exists(path))
                return;
            var section = "";
            var comments = new List<string>();
            foreach (var line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                var equals = line.IndexOf('=');
                if (line.StartsWith("#"))
                    comments.Add(line);
                else if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2);
                else if (equals > 0)
                {
                    unbound[(section, line.Substring(0, equals).Trim())] = (comments, line.Substring(equals + 1).Trim());
                    comments = new List<string>();
                }
            }
        }

        public bool SaveOnConfigSet { get; set; } = true;

        public IReadOnlyList<ConfigEntryBase> Entries => entries;

        /// <summary>
        /// Binding the same section and key again adds a second entry here, unlike BepInEx, which
        /// returns the entry already bound for that pair.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            var value = defaultValue;
            if (unbound.TryGetValue((section, key), out var read))
            {
                try
                {
                    value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(read.Value);
                }
                catch (Exception e)
                {
                    Log.LogWarning($"Setting [{section}] {key}: the value \"{read.Value}\" is ignored and the default {Format(defaultValue)} kept: {e.Message}");
                }
                unbound.Remove((section, key));
            }
            var entry = new ConfigEntry<T>(this, section, key, defaultValue, configDescription);
            entries.Add(entry);
            entry.Value = value;
            return entry;
        }

        public void Save()
        {
            var blocks = entries.Select(e => (e.Section, Lines: new[]
                {
                    $"## {e.Description?.Description}",
                    $"# Setting type: {e.DefaultValue.GetType().Name}",
                    $"# Default value: {Format(e.DefaultValue)}",
                    $"{e.Key} = {Format(e.BoxedValue)}"
                }))
                .Concat(unbound.Select(u => (u.Key.Section, Lines: u.Value.Comments.Append($"{u.Key.Key} = {u.Value.Value}").ToArray())));
            var text = new List<string>();
            foreach (var section in blocks.GroupBy(b => b.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                text.Add($"[{section.Key}]");
                text.Add("");
                foreach (var block in section)
                {
                    text.AddRange(block.Lines);
                    text.Add("");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, text);
        }

        private static string Format(object value) =>
            value is bool flag ? (flag ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
