/// <summary>
/// Three ordered levels: Low (0), Medium (1) and High (2).
/// </summary>
public enum ReflectionRenderResolution
{
    Low,
    Medium,
    High
}
