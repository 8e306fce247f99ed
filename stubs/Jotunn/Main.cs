// Stand-in for the Jotunn library's own plugin and logger. Its start begins every manager afresh, so
// each start of the game has empty registries.
using BepInEx;
using BepInEx.Logging;
using Jotunn.Managers;

namespace Jotunn
{
    [BepInPlugin(ModGuid, ModName, Version)]
    public class Main : BaseUnityPlugin
    {
        public const string ModGuid = "com.jotunn.jotunn";
        public const string ModName = "Jotunn";
        public const string Version = "1.0.0";

        private void Awake()
        {
            // Unlike the library, whose managers are made once on first use and kept for the whole
            // process, this stub swaps in new managers at each start.
            CreatureManager.Instance = new CreatureManager();
            ZoneManager.Instance = new ZoneManager();
            ItemManager.Instance = new ItemManager();
            PrefabManager.Instance = new PrefabManager();
            PieceManager.Instance = new PieceManager();
            LocalizationManager.Instance = new LocalizationManager();
            SynchronizationManager.Reset();
        }
    }

    public static class Logger
    {
        private static readonly ManualLogSource Source = new ManualLogSource("Jotunn");

        public static void LogInfo(object data) => Source.LogInfo(data);
        public static void LogMessage(object data) => Source.LogMessage(data);
        public static void LogWarning(object data) => Source.LogWarning(data);
        public static void LogError(object data) => Source.LogError(data);
    }
}
