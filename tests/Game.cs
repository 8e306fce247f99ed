using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BepInEx.Bootstrap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RtD.Tests
{
    /// <summary>A game folder in which the stand-in loader starts Jotunn and the plugins under test, as the start does.</summary>
    internal sealed class Game : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "rtd-" + Guid.NewGuid().ToString("N"));

        public string ConfigPath => Path.Combine(Folder, "BepInEx", "config", "Dorlelor.RtDMonsters.cfg");

        public static Game Started(params Type[] plugins)
        {
            var game = new Game();
            game.Start(plugins);
            return game;
        }

        /// <summary>Starts the loader on Jotunn.Main and the given plugin classes; returns what was logged.</summary>
        public string Start(params Type[] plugins) =>
            Logged(() => Chainloader.Start(Folder, new[] { typeof(Jotunn.Main) }.Concat(plugins)));

        public void SetSwitch(string section, bool enable) => SetSwitch(section, enable ? "true" : "false");

        /// <summary>Writes a switch's value into the .cfg as a user would, before the next start.</summary>
        public void SetSwitch(string section, string value)
        {
            var text = File.Exists(ConfigPath) ? File.ReadAllText(ConfigPath) : "";
            var block = new Regex($@"(\[{Regex.Escape(section)}\][^\[]*?Enable = )\w+");
            text = block.IsMatch(text) ? block.Replace(text, "${1}" + value)
                : text + $"\n[{section}]\nEnable = {value}\n";
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
            File.WriteAllText(ConfigPath, text);
        }

        public static string Logged(Action action)
        {
            var output = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(output);
            }
            return log.ToString();
        }

        public void Dispose()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }
}
