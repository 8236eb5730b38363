using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using ZTConfiguration;

namespace IxmeTia.Tests
{
    /// <summary>
    /// The HR portal stand-in (stubs/Portal) on a free local port, started once per test run, with
    /// the program's portal address pointed at it. Tests put replies in and read the calls.
    /// </summary>
    public static class PortalStandIn
    {
        private static Process process;
        public static string DataFolder { get; private set; }
        public static string Url { get; private set; }

        /// <summary>Starts the portal if needed, empties its data and log, and points the terminal at it.</summary>
        public static void Reset()
        {
            Terminal.Start();
            if (process == null || process.HasExited)
                Launch();
            foreach (string f in Directory.GetFiles(DataFolder, "*", SearchOption.AllDirectories))
                File.Delete(f);
            Configuration.SetParameterValue(SectionDef.HR_PORTAL_CONNECTION, ParamDef.HRP_MASTER_URL, Url, Configuration.EditSources.Application);
        }

        /// <summary>What the portal answers to a service of a client namespace.</summary>
        public static void Reply(string wbsNamespace, string service, object reply)
        {
            string folder = Path.Combine(DataFolder, wbsNamespace);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, service + ".json"), reply as string ?? JToken.FromObject(reply).ToString());
        }

        /// <summary>The parameters of each call of a service the portal received, oldest first.</summary>
        public static List<string[]> Calls(string service)
        {
            string log = Path.Combine(DataFolder, "calls.log");
            if (!File.Exists(log))
                return new List<string[]>();
            return File.ReadAllLines(log).Select(JObject.Parse)
                .Where(c => (string)c["service"] == service)
                .Select(c => c["params"].Select(p => (string)p).ToArray()).ToList();
        }

        /// <summary>Stops the portal, so the terminal finds it down.</summary>
        public static void Stop()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        private static void Launch()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DataFolder = Path.Combine(Path.GetTempPath(), "portal-" + port);
            Directory.CreateDirectory(DataFolder);
            Url = "http://127.0.0.1:" + port;
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Portal/bin/Debug/net48/Portal.exe"));
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, DataFolder))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("listening"))
            {
            }
        }
    }
}
