// Stand-in for the Android host (Mono.Android), which can't run here: the members that the
// app's Android code uses, running headless under .NET. One thread, the main looper, plays the UI
// thread; toasts are printed on standard output.
using System;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        public Window Window { get; } = new Window();

        public Context ApplicationContext => Application.Context;

        /// <summary>
        /// Creates the activity and runs its OnCreate, as Android does on an intent.
        /// </summary>
        public static Activity Start(Type activityType)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            activity.OnCreate(null);
            return activity;
        }

        public void StartActivity(Type activityType)
        {
            Start(activityType);
        }

        public void Finish()
        {
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string ConnectivityService = "connectivity";

        public object GetSystemService(string name)
        {
            return name == ConnectivityService ? new ConnectivityManager() : null;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum ScreenOrientation
    {
        SensorLandscape = 6
    }
}

namespace Android.Net
{
    public class ConnectivityManager
    {
        /// <summary>
        /// Follows this machine: null when no interface but loopback is up.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo => NetworkInterface.GetIsNetworkAvailable() ? new NetworkInfo() : null;
    }

    public class NetworkInfo
    {
        public bool IsConnected => true;
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    /// <summary>
    /// The main looper: runs posted work in order on the thread that calls Loop. As that thread's
    /// synchronization context it also counts the async void methods still running, so a host can
    /// wait until the app is idle.
    /// </summary>
    public sealed class Looper : SynchronizationContext
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private int operations;

        public static Looper MainLooper { get; } = new Looper();

        public Thread Thread { get; private set; }

        public bool IsBusy => queue.Count > 0 || Volatile.Read(ref operations) > 0;

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
        }

        /// <summary>
        /// Runs the queue until Quit, calling afterEach when each piece of work is done.
        /// </summary>
        public void Loop(Action afterEach)
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            foreach (var work in queue.GetConsumingEnumerable())
            {
                work();
                afterEach();
            }
        }

        public void Quit()
        {
            queue.CompleteAdding();
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128
    }

    public class Window
    {
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Console.WriteLine("toast: " + text);
        }
    }
}
