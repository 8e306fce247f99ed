// Stand-in for the game's Character and Heightmap types: only the enum values the plugins name.
using System;

public class Character
{
    public enum Faction
    {
        Demon = 4,
        MountainMonsters = 5,
        SeaMonsters = 6,
        Boss = 8
    }
}

public class Heightmap
{
    [Flags]
    public enum Biome
    {
        AshLands = 32,
        DeepNorth = 64,
        Ocean = 256
    }

    public enum BiomeArea
    {
        Edge = 1,
        Median = 2,
        Everything = 3
    }
}
