// Stand-in for Xamarin.Forms' Android platform and XLabs.Forms, which can't run here: Forms.Init
// installs a headless platform on the main looper, with no renderer, and LoadApplication starts
// the app.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new HeadlessPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, HeadlessResourcesProvider>();
        }

        private class HeadlessResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary();
            }
        }

        /// <summary>
        /// Animations finish at once: each signal tells every running one that its time is up.
        /// </summary>
        private class HeadlessTicker : Ticker
        {
            private bool enabled;

            protected override void EnableTimer()
            {
                enabled = true;
                while (enabled)
                {
                    SendFinish();
                }
            }

            protected override void DisableTimer()
            {
                enabled = false;
            }
        }

        private class HeadlessPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => Thread.CurrentThread != Looper.MainLooper.Thread;

            public string RuntimePlatform => Device.Android;

            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

            public void BeginInvokeOnMainThread(Action action)
            {
                Looper.MainLooper.Post(_ => action(), null);
            }

            public Ticker CreateTicker()
            {
                return new HeadlessTicker();
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                throw new NotSupportedException();
            }

            public string GetMD5Hash(string input)
            {
                throw new NotSupportedException();
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            /// <summary>
            /// Every NamedSize gives 14 here, while the Android platform gives each named size its
            /// own value.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                return 14;
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                return new SizeRequest();
            }

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                throw new NotSupportedException();
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                throw new NotSupportedException();
            }

            public void OpenUriAction(Uri uri)
            {
                throw new NotSupportedException();
            }

            public void QuitApplication()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Device.StartTimer throws here; on Android it calls the callback after each interval
            /// until the callback returns false.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                throw new NotSupportedException();
            }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        /// <summary>
        /// Only sets Application.Current and raises the start event; the real activity also builds
        /// renderers and puts MainPage on screen.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            application.SendStart();
        }
    }
}

namespace XLabs.Forms
{
    public class XFormsApplicationDroid : Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
    }
}
