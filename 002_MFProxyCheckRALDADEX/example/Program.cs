/*
 * Calls a RALDADEX service over a basic HTTP binding at the address given first. It prints the
 * service version, then asks for the campaigns of the client key given second and, for each
 * campaign, asks for its lists and prints them indented beneath it. A wrong argument count or a
 * nonzero campaigns errorID ends the run with exit code 1.
 */
using System;
using System.ServiceModel;
using MFProxyCheck.RALDADEX;

namespace RALDADEXExample
{
    /// <summary>
    /// Example of RALDADEXServiceClient: RALDADEXExample.exe &lt;service address&gt; &lt;client key&gt;
    /// prints the service version, then each campaign of the client key with its lists.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: RALDADEXExample.exe http://127.0.0.1:8090/services/RALDADEX <client key>");
                return 1;
            }
            RALDADEXServiceClient tClient = new RALDADEXServiceClient(new BasicHttpBinding(), new EndpointAddress(args[0]));
            Console.WriteLine("version: " + tClient.getVersion());

            Campaigns tCampaigns = tClient.getCampaigns(args[1]);
            if (tCampaigns.errorID != 0)
            {
                Console.WriteLine("error " + tCampaigns.errorID + ": " + tCampaigns.errorDesc);
                return 1;
            }
            foreach (CampaignItem tCampaign in tCampaigns.data)
            {
                Console.WriteLine("(" + tCampaign.campaignID + ") " + tCampaign.campaignName);
                CampaignLists tLists = tClient.getLists(args[1], tCampaign.campaignID);
                // A null data array counts as no lists, so such a campaign prints only its own
                // line.
                foreach (CampaignListItem tList in tLists.data ?? new CampaignListItem[0])
                {
                    Console.WriteLine("    list " + tList.listID + ": " + tList.listName);
                }
            }
            tClient.Close();
            return 0;
        }
    }
}
