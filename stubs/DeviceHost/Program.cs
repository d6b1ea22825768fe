// Stand-in for the Android device: starts the app's MainActivity and plays the user from typed commands.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Xamarin.Forms.Platform.Android;

namespace DeviceHost
{
    public static class Program
    {
        /// <summary>
        /// How long the app may go without main-thread work before the page is printed (longer
        /// at the start, while the app sets itself up off the main thread), and the longest wait
        /// for a command's work to end.
        /// </summary>
        private static readonly TimeSpan StartQuiet = TimeSpan.FromMilliseconds(1500);
        private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(400);
        private static readonly TimeSpan Settle = TimeSpan.FromSeconds(10);

        public static int Main(string[] args)
        {
            string data = null;
            string open = null;
            string directory = null;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    data = args[++i];
                else if (args[i] == "--open" && i + 1 < args.Length)
                    open = args[++i];
                else if (args[i] == "--directory" && i + 1 < args.Length)
                    directory = args[++i];
                else if (args[i] == "--manufacturer" && i + 1 < args.Length)
                    Android.OS.Build.Manufacturer = args[++i];
                else if (args[i] == "--model" && i + 1 < args.Length)
                    Android.OS.Build.Device = args[++i];
                else
                {
                    Console.Error.WriteLine("usage: DeviceHost --data <folder> [--open <file.otconfig>] [--directory <url>] [--manufacturer <name>] [--model <name>]");
                    return 2;
                }
            }
            if (data == null)
            {
                Console.Error.WriteLine("usage: DeviceHost --data <folder> [--open <file.otconfig>] [--directory <url>] [--manufacturer <name>] [--model <name>]");
                return 2;
            }

            // Pages that come and go between two prints are named as they show.
            HeadlessPlatform.PageShown += page => Console.WriteLine("-- " + (page == null ? "(no page)" : page.GetType().Name));
            var phone = Phone.Start(data, open, directory);
            // A link the app opens goes to the device's browser.
            HeadlessPlatform.Services.UriOpened += uri => Console.WriteLine("open: " + uri);
            HeadlessPlatform.Queue.Error += ex =>
            {
                Console.WriteLine("!! " + ex.GetType().Name + ": " + ex.Message);
                Console.Error.WriteLine(ex);
            };
            Print(phone, null, StartQuiet);

            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            while (true)
            {
                string line = null;
                // The app keeps running (timers, replies) while the user thinks.
                HeadlessPlatform.Queue.RunUntil(() => lines.TryTake(out line) || lines.IsCompleted, Timeout.InfiniteTimeSpan);
                if (line == null)
                    break;
                var words = Commands.Words(line);
                if (words.Count == 0)
                    continue;
                var verb = words[0].ToLowerInvariant();
                words.RemoveAt(0);
                Console.WriteLine("> " + line.Trim());

                string said;
                try
                {
                    if (verb == "quit")
                        break;
                    if (verb == "wait")
                    {
                        if (words.Count != 1 || !Commands.TryNumber(words[0], out var seconds))
                            said = "usage: wait <seconds>";
                        else
                        {
                            HeadlessPlatform.Queue.RunFor(TimeSpan.FromSeconds(seconds));
                            said = null;
                        }
                    }
                    else if (verb == "help")
                        said = Commands.Help;
                    else
                        said = phone.IsEvent(verb) ? phone.Event(verb, words) : Commands.Run(verb, words);
                }
                catch (Exception ex)
                {
                    said = "!! " + ex.GetType().Name + ": " + ex.Message;
                }
                Print(phone, said, verb == "open" ? StartQuiet : Quiet);
                if (HeadlessPlatform.Services.QuitRequested)
                    break;
            }

            phone.Stop();
            return 0;
        }

        private static void Print(Phone phone, string said, TimeSpan quiet)
        {
            // A command's own work ran outside the queue; let the screen catch up with it first.
            HeadlessPlatform.Current.Update();
            HeadlessPlatform.Queue.RunUntilIdle(quiet, Settle);
            if (!string.IsNullOrEmpty(said))
                Console.WriteLine(said);
            foreach (var toast in phone.NewToasts())
                Console.WriteLine("toast   " + toast);
            try
            {
                Console.WriteLine(Screen.Describe());
            }
            catch (Exception ex)
            {
                Console.WriteLine("!! the screen could not be read: " + ex.GetType().Name + ": " + ex.Message);
                Console.Error.WriteLine(ex);
            }
            Console.Out.Flush();
        }
    }
}
