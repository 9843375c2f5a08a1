/*
 * Four click error kinds, from UriInvalid (0) through Internal (3).
 */
namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
}
