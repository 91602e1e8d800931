/*
 * Runs a server executable as a child process on a loopback port chosen at start, and keeps every
 * line it prints so tests can check which requests it saw. The constructor returns once the server
 * prints its first line, which is taken as the sign that it is listening.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>A stand-in server of stubs/ run as its own process on a free loopback port, its output kept.</summary>
    sealed class ServerProcess : IDisposable
    {
        public readonly int Port;
        private readonly Process m_tProcess;
        private readonly List<string> m_tLines = new List<string>();
        private bool m_bStopped;

        public ServerProcess(string exeName, string arguments)
        {
            // Binding port 0 lets the system pick a free port, which is read and released before
            // the server is given it as its first argument.
            TcpListener tProbe = new TcpListener(IPAddress.Loopback, 0);
            tProbe.Start();
            Port = ((IPEndPoint)tProbe.LocalEndpoint).Port;
            tProbe.Stop();

            var tReady = new ManualResetEvent(false);
            m_tProcess = ProcessRunner.Start(exeName, AppDomain.CurrentDomain.BaseDirectory, Port + " " + arguments, System.IO.Path.GetTempPath());
            // The handler runs on another thread, so lines are added under the same lock that
            // Output takes; the first line sets tReady.
            m_tProcess.OutputDataReceived += (sender, e) => { if (e.Data != null) { lock (m_tLines) { m_tLines.Add(e.Data); } tReady.Set(); } };
            m_tProcess.BeginOutputReadLine();
            // If no line arrives within 30 seconds, the process is killed before the timeout is
            // thrown.
            if (!tReady.WaitOne(30000)) { Dispose(); throw new TimeoutException(exeName + " did not start"); }
        }

        public string Output
        {
            get { lock (m_tLines) { return string.Join("\n", m_tLines); } }
        }

        /// <summary>Stops the server; a second call does nothing.</summary>
        public void Dispose()
        {
            if (m_bStopped) { return; }
            m_bStopped = true;
            if (!m_tProcess.HasExited) { m_tProcess.Kill(); }
            m_tProcess.WaitForExit(10000);
            m_tProcess.Dispose();
        }
    }
}
