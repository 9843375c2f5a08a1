/// <summary>
/// Three projectile kinds: Standard (0, the default), Seeker and ClusterBomb.
/// </summary>
public enum ProjectileType
{
    Standard,
    Seeker,
    ClusterBomb
}
