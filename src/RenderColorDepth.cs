/// <summary>
/// Two color depth choices: RGB565 (0, the default) and ARGB32 (1).
/// </summary>
public enum RenderColorDepth
{
    RGB565,
    ARGB32
}
