using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace DraneVik.MoreThanPoker.Tests
{
    /// <summary>
    /// Plays the app as a person would: starts it in the stand-in launcher with its own local
    /// database, types touches and reads what it prints. The stand-in question server is started
    /// on demand, on a free loopback port.
    /// </summary>
    public sealed class Player : IDisposable
    {
        private readonly string dataHome = Directory.CreateTempSubdirectory().FullName;
        private readonly string questionsFile;
        private readonly int port = FreePort();
        private Process server;

        public Player()
        {
            questionsFile = Path.Combine(dataHome, "questions.json");
        }

        /// <summary>
        /// The server's questions as (number, correct answer) pairs, answers A = 1, B = 2, C = 3;
        /// null serves a version with no question list.
        /// </summary>
        public void ServeQuestions(int version, params (int Number, int Answer)[] questions)
        {
            var rows = questions?.Select((q, i) =>
                $"{{ \"Id\": {i + 1}, \"QuestionId\": {q.Number}, \"CorrectAnswerId\": {q.Answer}, \"LanguageId\": 1, \"DbVersionId\": {version} }}");
            File.WriteAllText(questionsFile, $"{{ \"Master\": {{ \"Id\": 1, \"DbVersion\": {version} }}" +
                (rows == null ? " }" : $", \"Questions\": [ {string.Join(", ", rows)} ] }}"));
            if (server != null)
                return;
            server = Start(Dotnet("SyncServer.dll", questionsFile, port.ToString()));
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
        }

        /// <summary>
        /// Synced questions 101 to 107, whose right answers are A, B, C, A, B, C, A.
        /// </summary>
        public void ServeSevenQuestions()
        {
            ServeQuestions(1, (101, 1), (102, 2), (103, 3), (104, 1), (105, 2), (106, 3), (107, 1));
        }

        public const string NewGame = "tap startnew.png\ntap Accept";

        /// <summary>
        /// The touches that answer a card: open it, type the number, tap the letter.
        /// </summary>
        public static string Answer(string card, object questionNumber, string letter)
        {
            return $"tap {card}\ntype QuestionId {questionNumber}\ntap {letter}";
        }

        /// <summary>
        /// What `show NAME` printed, in order.
        /// </summary>
        public static string[] Shown(string output, string name)
        {
            return output.Split('\n').Where(line => line.StartsWith(name + ": ")).ToArray();
        }

        /// <summary>
        /// Runs the app on these touches and returns what it printed.
        /// </summary>
        public string Play(params string[] touches)
        {
            return Play(false, touches);
        }

        /// <summary>
        /// Runs the app with no network, as `unshare -n` gives.
        /// </summary>
        public string PlayOffline(params string[] touches)
        {
            return Play(true, touches);
        }

        private string Play(bool offline, string[] touches)
        {
            var app = Launch(offline);
            foreach (var touch in touches)
                app.StandardInput.WriteLine(touch);
            app.StandardInput.Close();
            var output = app.StandardOutput.ReadToEndAsync();
            Assert.True(app.WaitForExit(60000), "the app did not end");
            Assert.Equal(0, app.ExitCode);
            return output.Result;
        }

        /// <summary>
        /// Starts the app with no network and leaves its input open: it ends only if it closes
        /// itself.
        /// </summary>
        public string StartOfflineUntilClosed()
        {
            var app = Launch(true);
            var output = app.StandardOutput.ReadToEndAsync();
            var closed = app.WaitForExit(30000);
            if (!closed)
                app.Kill();
            Assert.True(closed, "the app did not close itself");
            return output.Result;
        }

        private Process Launch(bool offline)
        {
            var command = Dotnet("Launcher.dll");
            if (offline)
                command.InsertRange(0, new[] { "unshare", "-n" });
            return Start(command);
        }

        private static List<string> Dotnet(params string[] args)
        {
            return args.Select((arg, i) => i == 0 ? Path.Combine(AppContext.BaseDirectory, arg) : arg).Prepend("dotnet").ToList();
        }

        private Process Start(List<string> command)
        {
            var info = new ProcessStartInfo(command[0])
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            foreach (var arg in command.Skip(1))
                info.ArgumentList.Add(arg);
            info.Environment["XDG_DATA_HOME"] = dataHome;
            info.Environment["SYNC_SERVER_URL"] = $"http://127.0.0.1:{port}";
            return Process.Start(info);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            server?.Kill();
            server?.WaitForExit();
            Directory.Delete(dataHome, true);
        }
    }
}
