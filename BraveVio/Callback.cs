/*
 * Windows Runtime callback type that receives a single ServerStatusCode argument.
 */
namespace BraveVio
{
    using Windows.Foundation.Metadata;

    [Guid(3611472587u, 49171, 22681, 103, 216, 195, 167, 240, 48, 53, 207)]
    [Version(33882112u)]
    public delegate void Callback([System.Runtime.InteropServices.In] ServerStatusCode status);
}
