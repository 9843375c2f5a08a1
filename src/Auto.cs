/// <summary>
/// Two modes, Full (0, the default) and Semi (1).
/// </summary>
public enum Auto
{
    Full,
    Semi
}
