// STAND-IN for the RALDADEX campaign web service, which can't be had here. It hosts the
// project's own contract MFProxyCheck.RALDADEX.RALDADEXService (RALDADEXStandIn.cs) with
// ServiceHost and a BasicHttpBinding at http://127.0.0.1:<port>/services/RALDADEX. Its data is
// kept in memory, seeded from a tab-separated file (client key, campaign id, campaign name):
// seed.tsv beside it, or the file named second on the command line. It sends no mail.
// Start: mono RALDADEXServer.exe <port> [seed file]; it runs until it is stopped.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace RALDADEXServer
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: RALDADEXServer.exe <port> [seed file]");
                return 1;
            }
            string tSeedFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.tsv");
            string tAddress = "http://127.0.0.1:" + int.Parse(args[0]) + "/services/RALDADEX";
            ServiceHost tHost = new ServiceHost(new RALDADEXStandIn(File.ReadAllLines(tSeedFile)));
            tHost.AddServiceEndpoint(typeof(MFProxyCheck.RALDADEX.RALDADEXService), new BasicHttpBinding(), tAddress);
            tHost.Open();
            Console.WriteLine("RALDADEX stand-in listening on " + tAddress);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
