/*
 * xUnit creates one SiteFixture for the "site" collection, so every test class in that collection
 * shares one running server. The constructor launches ./start from the project root and polls Url
 * once a second until it answers with success. It gives up after 300 tries or as soon as the
 * process exits. Dispose sends SIGTERM to the process and waits for it to end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace TreeviewAngular.Tests
{
    /// <summary>
    /// Runs the project's ./start for the tests and stops it, with the servers it started, after.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080/";
        public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri(Url) };
        private readonly Process start;

        public SiteFixture()
        {
            start = Process.Start(new ProcessStartInfo(Path.Combine(Root(), "start")) { UseShellExecute = false });
            // The first build and the first page's compilation take a while.
            for (var tries = 0; tries < 300 && !start.HasExited; tries++)
            {
                try
                {
                    // Refused connections while the server starts surface through .Result as an
                    // AggregateException and are retried.
                    if (Client.GetAsync("").Result.IsSuccessStatusCode)
                        return;
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(1000);
            }
            // Nothing else can call Dispose once the constructor throws, so the process is stopped
            // here.
            Dispose();
            throw new TimeoutException("./start did not serve " + Url);
        }

        private static string Root([CallerFilePath] string file = "")
        {
            // CallerFilePath supplies this source file's path at compile time, and going two
            // directories up from tests/SiteFixture.cs gives the project root.
            return Path.GetDirectoryName(Path.GetDirectoryName(file));
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + start.Id).WaitForExit();
            start.WaitForExit();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
