/// <summary>
/// Three weapon kinds: Projectile (0, the default), Raycast and Beam.
/// </summary>
public enum WeaponType
{
    Projectile,
    Raycast,
    Beam
}
