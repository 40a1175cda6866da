/*
 * Numbers are explicit and don't follow a lifecycle order; Unknown is 7, the highest value.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum SsoUpdaterAppState
    {
        Stopped = 0,
        Stopping = 1,
        Started = 2,
        Starting = 3,
        Paused = 4,
        PausePending = 5,
        ContinuePending = 6,
        Unknown = 7

    }
}
