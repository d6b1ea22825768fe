/*
 * Calls XCT.Init with its obsolete warning suppressed; Preserve(AllMembers) keeps the linker from
 * stripping this class's members.
 */
using Android.Runtime;
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    [Preserve(AllMembers = true)]
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
#pragma warning disable CS0618
            XCT.Init();
#pragma warning restore CS0618
        }
    }
}
