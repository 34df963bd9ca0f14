// Stand-in for the Android device: creates the MainLauncher activity on the main looper, as
// Android does, then plays touches typed on standard input, one a line, until input ends:
//   tap NAME, type NAME TEXT, back, show NAME
// It prints "screen: CLASS" whenever the page on top changes.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.OS;
using DraneVik.MoreThanPoker.Droid;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace DraneVik.MoreThanPoker.Launcher
{
    public static class Program
    {
        private static readonly Looper looper = Looper.MainLooper;
        private static Page screen;

        public static void Main()
        {
            var mainLauncher = typeof(MainActivity).Assembly.GetTypes()
                .First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            looper.Post(_ => Android.App.Activity.Start(mainLauncher), null);

            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    WaitUntilIdle();
                    var touch = line;
                    looper.Post(_ => Touch(touch), null);
                }
                WaitUntilIdle();
                looper.Quit();
            }).Start();

            looper.Loop(ShowScreen);
        }

        /// <summary>
        /// Waits until the looper has nothing queued and no async void method of the app runs.
        /// </summary>
        private static void WaitUntilIdle()
        {
            do
            {
                var done = new ManualResetEventSlim();
                looper.Post(_ => done.Set(), null);
                done.Wait();
                Thread.Sleep(10);
            }
            while (looper.IsBusy);
        }

        private static Page TopPage()
        {
            return PopupNavigation.PopupStack.LastOrDefault() ?? Application.Current?.MainPage;
        }

        private static void ShowScreen()
        {
            var top = TopPage();
            if (top != null && top != screen)
                Console.WriteLine("screen: " + top.GetType().Name);
            screen = top;
        }

        /// <summary>
        /// A touch reaches a view by name on the top page, whatever its place or opacity, where a
        /// device gives a touch to whatever lies under the finger. "type" sets the whole text at
        /// once, where a keyboard changes it one character at a time.
        /// </summary>
        private static void Touch(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 3);
            var view = words.Length > 1 ? FindView(TopPage(), words[1]) : null;
            switch (words[0])
            {
                case "back":
                    if (PopupNavigation.PopupStack.Count > 0)
                        PopupNavigation.PopAsync();
                    return;
                case "tap" when view is Button button:
                    ((IButtonController)button).SendClicked();
                    return;
                case "tap" when view is View tapped:
                    foreach (var tap in tapped.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(tapped);
                    return;
                case "type" when view is Entry entry:
                    entry.Text = words.Length > 2 ? words[2] : "";
                    return;
                case "show" when view != null:
                    Show(words[1], view);
                    return;
            }
            Console.WriteLine("no such touch: " + line);
        }

        private static void Show(string name, VisualElement view)
        {
            var shown = name + ":";
            if (view.GetType().GetProperty("Text") is PropertyInfo text)
                shown += $" text \"{text.GetValue(view)}\", colour {((Color)view.GetType().GetProperty("TextColor").GetValue(view)).ToHex()},";
            if (view is Image image)
                shown += $" source {(image.Source as FileImageSource)?.File},";
            Console.WriteLine($"{shown} opacity {view.Opacity}");
        }

        /// <summary>
        /// A name the page registers, else an image whose file is that name.
        /// </summary>
        private static VisualElement FindView(Page page, string name)
        {
            return page.FindByName(name) as VisualElement ?? FindImage(page, name);
        }

        private static Image FindImage(Element root, string file)
        {
            if (root is Image image && (image.Source as FileImageSource)?.File == file)
                return image;
            return ((IElementController)root).LogicalChildren
                .Select(child => FindImage(child, file)).FirstOrDefault(found => found != null);
        }
    }
}
