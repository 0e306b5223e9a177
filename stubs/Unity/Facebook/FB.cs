// Stand-in for the Facebook SDK for Unity (social sign-in): Init only marks the SDK initialized,
// and ActivateApp reports nothing anywhere.
using System;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void ActivateApp()
        {
        }
    }
}
