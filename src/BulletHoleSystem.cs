/// <summary>
/// Three options: Tag (0, the default), Material and Physic_Material.
/// </summary>
public enum BulletHoleSystem
{
    Tag,
    Material,
    Physic_Material
}
