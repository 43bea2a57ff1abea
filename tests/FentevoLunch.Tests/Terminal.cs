using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Lunch.Client.Win.AppLogic;
using FentevoServer;
using Xunit;

// The terminal's configuration, REST client and cache are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FentevoLunch.Tests
{
    /// <summary>
    /// The server stand-in with the sample data on a free port, and the terminal's configuration and
    /// local cache pointed at it and at a fresh data folder.
    /// </summary>
    internal sealed class Terminal : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "lunch-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>The server's data, kept across a restart; a test may change it.</summary>
        public readonly StandInData Data = StandInData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-data.json"));
        private StandInServer server;

        public Terminal()
        {
            Directory.CreateDirectory(DataDir);
            Configuration.codeksHost = "http://localhost";
            Configuration.codeksPort = Port;
            Configuration.codeksUser = "admin";
            Configuration.codeksPass = "secret";
            Configuration.PlaceId = 1;
            Configuration.Holidays = new List<DateTime>();
            DomainCacheManager.Init(DataDir);
            StartServer();
        }

        public void StartServer()
        {
            server = new StandInServer(Data, "admin", "secret");
            server.Start(Port);
        }

        public void StopServer()
        {
            server?.Stop();
            server = null;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            StopServer();
            Directory.Delete(DataDir, true);
        }
    }
}
