using System;
using data;

/// <summary>
/// March distances and times on the world map. A unit of move speed 100 crosses one tile in
/// SECONDS_PER_TILE seconds (the hero alone in HERO_SECONDS_PER_TILE); speed buffs are fractions
/// (0.25 = 25 % faster) and divide the time by 1 + buff. A march longer than MAX_MARCH_TIME, or one
/// into another kingdom, cannot be sent.
/// </summary>
public class WorldDistance
{
    public const float SECONDS_PER_TILE = 10f;
    public const float HERO_SECONDS_PER_TILE = 6f;
    public const float MAX_MARCH_TIME = 12 * 3600f;
    public const int BASE_MOVE_SPEED = 100;

    /// <summary>
    /// Straight-line distance in tiles; positions in different kingdoms are measured across the
    /// kingdom grid (WorldKingdom).
    /// </summary>
    public static float getDistance(Position from, Position to)
    {
        float dx = (WorldKingdom.getColumn(to.k) - WorldKingdom.getColumn(from.k)) * WorldKingdom.TILES + (to.x - from.x);
        float dy = (WorldKingdom.getRow(to.k) - WorldKingdom.getRow(from.k)) * WorldKingdom.TILES + (to.y - from.y);
        return (float)Math.Sqrt(dx * dx + dy * dy);
    }

    public static bool canMarch(float time)
    {
        return time <= MAX_MARCH_TIME;
    }

    /// <summary>
    /// A march (or launch) stays inside the own kingdom and within the time limit at base speed.
    /// </summary>
    public static bool canMarch(Position from, Position to)
    {
        if (from == null || to == null || from.k != to.k)
        {
            return false;
        }
        return canMarch(getRealMarchTime(from, to, 0f, false, BASE_MOVE_SPEED));
    }

    /// <summary>
    /// Seconds to march from one position to another: distance x SECONDS_PER_TILE, slowed by the
    /// slowest unit (speed 50 takes twice as long as 100) when useUnitSpeed, divided by 1 + buff.
    /// E.g. 30 tiles at speed 100 with buff 0.5 take 30 * 10 / 1.5 = 200 s.
    /// </summary>
    public static float getRealMarchTime(Position from, Position to, float buff, bool useUnitSpeed, int slowestSpeed)
    {
        if (from == null || to == null)
        {
            return 0f;
        }
        float time = getDistance(from, to) * SECONDS_PER_TILE;
        if (useUnitSpeed && slowestSpeed > 0)
        {
            time = time * BASE_MOVE_SPEED / slowestSpeed;
        }
        return time / Math.Max(0.01f, 1f + buff);
    }

    /// <summary>
    /// As getRealMarchTime for the hero marching alone, at HERO_SECONDS_PER_TILE per tile.
    /// </summary>
    public static float getRealMarchTimeForHero(Position from, Position to, float buff)
    {
        if (from == null || to == null)
        {
            return 0f;
        }
        return getDistance(from, to) * HERO_SECONDS_PER_TILE / Math.Max(0.01f, 1f + buff);
    }
}
