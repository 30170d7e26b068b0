/*
 * Immutable value holding the block-screen settings recovered by the fallback argument scan. It
 * can only be constructed inside the assembly, and each property is set once by the constructor.
 */
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.AgentInvoker
{
    public struct BlockScreenArguments
    {
        internal BlockScreenArguments(bool blockUserInteraction, bool showSplashImage, Application application, string errorText)
        {
            BlockUserInteraction = blockUserInteraction;
            ShowSplashImage = showSplashImage;
            ErrorText = errorText;
            Application = application;
        }

        internal bool BlockUserInteraction { get; }

        internal bool ShowSplashImage { get; }

        internal Application Application { get; }

        internal string ErrorText { get; }
    }
}
