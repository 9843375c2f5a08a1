/// <summary>
/// Two damage kinds, Direct (0, the default) and Explosion (1).
/// </summary>
public enum DamageType
{
    Direct,
    Explosion
}
