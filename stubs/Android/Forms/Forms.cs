// Stand-in for Xamarin.Forms.Platform.Android's Forms class: Init sets up the headless platform.
using System;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// The activity given to Init.
        /// </summary>
        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
#pragma warning disable CS0618
            Context = activity;
#pragma warning restore CS0618
            HeadlessPlatform.Init();
            IsInitialized = true;
        }
    }
}
