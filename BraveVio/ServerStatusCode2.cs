/*
 * Two-valued status: SUCCESS is 0 and FAIL is 1.
 */
using Windows.Foundation.Metadata;

namespace BraveVio
{
    [Version(33882112u)]
    internal enum ServerStatusCode2
    {
        SUCCESS = 0,
        FAIL = 1,
    }
}
