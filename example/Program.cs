// The start: does the game's and the loader's part. Given a game folder, it starts the stand-in
// loader on Jotunn and on every class of the two plugin assemblies; the loader takes those that carry
// [BepInPlugin]. Its log is the result.
using System;
using System.Linq;
using BepInEx.Bootstrap;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <game folder>");
    return 1;
}
Chainloader.Start(args[0], new[] { typeof(Jotunn.Main) }
    .Concat(typeof(RtDBiomes.myBundle).Assembly.GetTypes())
    .Concat(typeof(RtDMonsters.Monsters).Assembly.GetTypes()));
return 0;
