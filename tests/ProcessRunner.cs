/*
 * Starts the solution's executables as separate Mono processes for the tests, each from the test
 * output folder with its own working and temporary folder. Start only launches the process and
 * redirects its output, while Run also collects the output and waits. NewFolder makes the empty
 * folders that both use.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>Runs a program of the solution as its own process under Mono, in a folder of its own.</summary>
    static class ProcessRunner
    {
        public static string Bin(string exeName)
        {
            // Executables are expected beside the test assembly, in the folder it was loaded from.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
        }

        public static string NewFolder()
        {
            // A new GUID in the name keeps runs and tests from sharing a folder; the folder is not
            // deleted afterwards.
            string tFolder = Path.Combine(Path.GetTempPath(), "sst_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tFolder);
            return tFolder;
        }

        public static Process Start(string exeName, string workingFolder, string arguments, string tempFolder = null)
        {
            // The executable path is quoted so that folders with spaces still work; arguments
            // follow unchanged.
            var tInfo = new ProcessStartInfo("mono", "\"" + Bin(exeName) + "\" " + arguments)
            {
                WorkingDirectory = workingFolder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // TMPDIR sends the program's temporary files to the working folder's tmp unless a
            // folder is given, so tests can inspect them there.
            tInfo.EnvironmentVariables["TMPDIR"] = tempFolder ?? Path.Combine(workingFolder, "tmp");
            Directory.CreateDirectory(tInfo.EnvironmentVariables["TMPDIR"]);
            return Process.Start(tInfo);
        }

        public static int Run(string exeName, string workingFolder, string arguments, out string output, string tempFolder = null)
        {
            using (Process tProcess = Start(exeName, workingFolder, arguments, tempFolder))
            {
                // Output is read to the end before waiting, stdout first and then stderr, so the
                // result holds both in that order. The 60-second wait starts only after both
                // streams have closed.
                output = tProcess.StandardOutput.ReadToEnd() + tProcess.StandardError.ReadToEnd();
                if (!tProcess.WaitForExit(60000)) { tProcess.Kill(); throw new TimeoutException(exeName + " did not end"); }
                return tProcess.ExitCode;
            }
        }
    }
}
