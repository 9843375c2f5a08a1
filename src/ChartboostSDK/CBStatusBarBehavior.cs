/*
 * Three status bar behaviors: Ignore (0), RespectButtons (1) and Respect (2).
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore,
        RespectButtons,
        Respect
    }
}
