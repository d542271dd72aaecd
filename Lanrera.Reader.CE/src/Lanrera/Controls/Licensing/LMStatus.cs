/*
 * Licensing states, mixing generic outcomes with trial, subscription, perpetual and expired kinds.
 */
namespace Lanrera.Controls.Licensing
{
    public enum LMStatus
    {
        Neutral,
        Good,
        Bad,
        unregisteredTrial,
        registeredTrial,
        subscription,
        perpetual,
        expired,
    }
}
