/*
 * Checks how the two plugin types, started inside a Game harness, register creatures, pieces and
 * locations through Jotunn's managers under the switches of one shared BepInEx config file. Each
 * test builds a fresh Game and may set a switch before calling Start. It then reads the managers'
 * registries and the log that Start returns.
 */
using System.IO;
using System.Linq;
using Jotunn.Managers;
using Xunit;
using Monsters = RtDMonsters.Monsters;
using MonstersPlugin = RtDMonsters.RtDMonsters;

namespace RtD.Tests
{
    /// <summary>The rules the jobs rest on: duplicates are refused, and the switches in the shared .cfg.</summary>
    public class RuleTests
    {
        /// <summary>
        /// These read the registries on each call, so they always show the state after the latest
        /// Start.
        /// </summary>
        private static string[] Creatures() => CreatureManager.Instance.Creatures.All.Select(c => c.Name).ToArray();
        private static string[] Locations() => ZoneManager.Instance.Locations.All.Select(l => l.Name).ToArray();

        [Fact]
        public void ANameRegisteredTwiceIsRefusedAndTheFirstStays()
        {
            using var game = new Game();

            // Both plugin types register Demon_RtD. The assertions show that the first
            // registration, with spawn chance 8, is kept and the second only logs a warning.
            var log = game.Start(typeof(Monsters), typeof(MonstersPlugin));

            Assert.Equal(8f, CreatureManager.Instance.Creatures.Get("Demon_RtD").Config.SpawnConfigs[0].SpawnChance);
            Assert.Contains("[Warning:Jotunn] creature Demon_RtD already added", log);
            Assert.NotNull(PieceManager.Instance.Pieces.Get("ArtisanForge_RtD"));
            // 26 is the total with both types started and the duplicate refused once.
            Assert.Equal(26, Creatures().Length);
        }

        [Fact]
        public void Monsters_ASwitchSetFalseLeavesOutExactlyItsGroup()
        {
            using var game = new Game();
            game.SetSwitch("AshLands Monsters", false);

            game.Start(typeof(Monsters));

            // 16 is the count with only Monsters started and its AshLands group switched off.
            Assert.Equal(16, Creatures().Length);
            Assert.DoesNotContain("Demon_RtD", Creatures());
            Assert.DoesNotContain("Fader_RtD", Creatures());
            Assert.Equal(11, Locations().Length);
        }

        [Fact]
        public void RtDMonsters_ASwitchSetFalseLeavesOutExactlyItsGroup()
        {
            using var game = new Game();
            game.SetSwitch("Elves", false);

            game.Start(typeof(MonstersPlugin));

            Assert.Equal(16, Creatures().Length);
            Assert.DoesNotContain(Creatures(), c => c.StartsWith("Elf"));
            Assert.Equal(12, Locations().Length);
        }

        [Fact]
        public void RtDMonsters_ASiteSwitchedOffLeavesTheCreaturesOfItsKind()
        {
            using var game = new Game();
            game.SetSwitch("Fae Tree", false);

            game.Start(typeof(MonstersPlugin));

            Assert.DoesNotContain("FaeTree_RtD", Locations());
            Assert.Equal(11, Locations().Length);
            // Assert.Equal compares sequences in order, so the Fairy names must also come back in
            // this registration order.
            Assert.Equal(new[] { "Fairy1_RtD", "Fairy2_RtD", "Fairy3_RtD" }, Creatures().Where(c => c.StartsWith("Fairy")));
        }

        [Fact]
        public void AValueThatIsNotABooleanKeepsTheDefaultAndTheStartGoesOn()
        {
            using var game = new Game();
            // A string that does not parse as a Boolean is passed, to show that Start keeps the
            // default and goes on.
            game.SetSwitch("Elves", "flase");

            var log = game.Start(typeof(MonstersPlugin), typeof(Monsters));

            Assert.Contains("[Warning:BepInEx] Setting [Elves] Enable: the value \"flase\" is ignored and the default true kept", log);
            Assert.Contains(Creatures(), c => c.StartsWith("Elf"));
            Assert.NotNull(PieceManager.Instance.Pieces.Get("ArtisanForge_RtD"));
        }

        [Fact]
        public void AnEditedValueIsReadAtTheNextStartAndTheOtherPluginsEntriesStay()
        {
            // Game.Started begins with both plugins already run once, so the file holds every
            // entry of both before the switch is edited.
            using var game = Game.Started(typeof(MonstersPlugin), typeof(Monsters));
            game.SetSwitch("Fae Tree", false);

            game.Start(typeof(MonstersPlugin));

            Assert.DoesNotContain("FaeTree_RtD", Locations());
            // Carriage returns are stripped so the multi-line matches below hold for either line
            // ending.
            var file = File.ReadAllText(game.ConfigPath).Replace("\r", "");
            // 27 Enable lines shows that the entries of Monsters, which was not started this time,
            // stay in the file.
            Assert.Equal(27, file.Split('\n').Count(l => l.StartsWith("Enable = ")));
            Assert.Contains("[Fae Tree]\n\n## Enable or Disable the DeepNorth Fae Tree (Spawns Fairies)\n# Setting type: Boolean\n# Default value: true\nEnable = false\n", file);
            Assert.Contains("[BoneSquid]\n\n## Enable or Disable the spawning of the Ocean BoneSquid\n# Setting type: Boolean\n# Default value: true\nEnable = true\n", file);
        }
    }
}
