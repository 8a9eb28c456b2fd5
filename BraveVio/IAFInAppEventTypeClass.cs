/*
 * An empty internal interface that declares no members and no contract.
 */
namespace BraveVio
{
    internal interface IAFInAppEventTypeClass
    {
    }
}
