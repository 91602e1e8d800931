// Part of the RALDADEX STAND-IN (see Program.cs): the service's answers, computed from the data
// held in memory. A campaign's prospects are rows of one DataTable (a string column a field,
// plus the list id); sqlWhere goes as given to DataTable.Select, and campaign and list are picked
// in code. Any failure answers errorID 1002 with its message.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using MFProxyCheck.RALDADEX;

namespace RALDADEXServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class RALDADEXStandIn : RALDADEXService
    {
        private const string ListColumn = "listID";

        private class Campaign
        {
            public string ClientKey;
            public int ID;
            public string Name;
            public readonly List<CampaignListItem> Lists = new List<CampaignListItem>();
            public readonly DataTable Prospects = new DataTable();
        }

        private readonly List<Campaign> m_tCampaigns = new List<Campaign>();
        private int m_iLastListID = 0;

        public RALDADEXStandIn(string[] seedLines)
        {
            foreach (string tLine in seedLines.Where(l => l.Trim().Length > 0))
            {
                string[] tValues = tLine.Split('\t');
                Campaign tCampaign = new Campaign { ClientKey = tValues[0], ID = int.Parse(tValues[1]), Name = tValues[2] };
                tCampaign.Prospects.Columns.Add(ListColumn, typeof(int));
                m_tCampaigns.Add(tCampaign);
            }
        }

        /// <summary>Runs an operation: an unknown client key or any exception gives errorID 1002.</summary>
        private T Answer<T>(string clientKey, Action<T> operation) where T : new()
        {
            T tResult = new T();
            try
            {
                if (!m_tCampaigns.Any(c => c.ClientKey == clientKey)) { throw new ArgumentException("unknown client key '" + clientKey + "'"); }
                operation(tResult);
            }
            catch (Exception tException)
            {
                tResult = new T();
                typeof(T).GetProperty("errorID").SetValue(tResult, 1002);
                typeof(T).GetProperty("errorDesc").SetValue(tResult, tException.Message);
            }
            return tResult;
        }

        /// <summary>The campaign of the key with that id, or null: it then holds nothing.</summary>
        private Campaign Find(string clientKey, int campaignID)
        {
            return m_tCampaigns.FirstOrDefault(c => c.ClientKey == clientKey && c.ID == campaignID);
        }

        private static DataRow[] Select(Campaign campaign, string sqlWhere)
        {
            if (campaign == null) { return new DataRow[0]; }
            return campaign.Prospects.Select(string.IsNullOrWhiteSpace(sqlWhere) ? null : sqlWhere);
        }

        private static DataRow[] SelectInList(Campaign campaign, int listID, string sqlWhere)
        {
            return Select(campaign, sqlWhere).Where(r => (int)r[ListColumn] == listID).ToArray();
        }

        private static Prospect[] Fields(DataRow row, string[] prospectFields)
        {
            return prospectFields.Select(f => new Prospect { fieldName = f, fieldValue = row[f] as string }).ToArray();
        }

        private static Uri Location(string location)
        {
            return location.Contains("://") ? new Uri(location) : new Uri(Path.GetFullPath(location));
        }

        private static WebClient Client(Credential credential)
        {
            WebClient tClient = new WebClient();
            if (credential != null) { tClient.Credentials = new NetworkCredential(credential.userName, credential.password); }
            return tClient;
        }

        public string getVersion()
        {
            return "RALDADEX stand-in 1.0";
        }

        public Campaigns getCampaigns(string clientKey)
        {
            return Answer<Campaigns>(clientKey, r => r.data = m_tCampaigns.Where(c => c.ClientKey == clientKey)
                .Select(c => new CampaignItem { campaignID = c.ID, campaignName = c.Name }).ToArray());
        }

        public CampaignLists getLists(string clientKey, int campaignID)
        {
            return Answer<CampaignLists>(clientKey, r =>
            {
                Campaign tCampaign = Find(clientKey, campaignID);
                r.data = (tCampaign == null || tCampaign.Lists.Count == 0) ? null : tCampaign.Lists.ToArray();
            });
        }

        public InsertResult insertProspects(string clientKey, int campaignID, string listName, string fileInputLocation, Credential credential, string outputFormat, string email)
        {
            return Answer<InsertResult>(clientKey, r =>
            {
                Campaign tCampaign = Find(clientKey, campaignID);
                if (tCampaign == null) { throw new ArgumentException("campaign " + campaignID + " is not a campaign of this client key"); }
                string tContent;
                using (WebClient tClient = Client(credential)) { tContent = tClient.DownloadString(Location(fileInputLocation)); }
                string[] tLines = tContent.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                string[] tFieldNames = tLines[0].Split(',').Select(f => f.Trim()).ToArray();

                CampaignListItem tList = tCampaign.Lists.FirstOrDefault(l => l.listName == listName);
                if (tList == null)
                {
                    tList = new CampaignListItem { listID = ++m_iLastListID, listName = listName };
                    tCampaign.Lists.Add(tList);
                }
                foreach (string tField in tFieldNames.Where(f => !tCampaign.Prospects.Columns.Contains(f))) { tCampaign.Prospects.Columns.Add(tField, typeof(string)); }
                foreach (string tLine in tLines.Skip(1))
                {
                    string[] tValues = tLine.Split(',');
                    DataRow tRow = tCampaign.Prospects.NewRow();
                    tRow[ListColumn] = tList.listID;
                    for (int k = 0; k < tFieldNames.Length && k < tValues.Length; k++) { tRow[tFieldNames[k]] = tValues[k].Trim(); }
                    tCampaign.Prospects.Rows.Add(tRow);
                }
                r.listID = tList.listID;
                r.count = tLines.Length - 1;
            });
        }

        public ProspectsResult getProspects(string clientKey, int campaignID, string sqlWhere, string[] prospectFields)
        {
            return Answer<ProspectsResult>(clientKey, r => r.data = Select(Find(clientKey, campaignID), sqlWhere).Select(p => Fields(p, prospectFields)).ToArray());
        }

        public ExportCount getExportCount(string clientKey, int campaignID, string sqlWhere)
        {
            return Answer<ExportCount>(clientKey, r => r.count = Select(Find(clientKey, campaignID), sqlWhere).Length);
        }

        public QueryResult getAffectedCount(string clientKey, int campaignID, int listID, string sqlWhere)
        {
            return Answer<QueryResult>(clientKey, r => r.count = SelectInList(Find(clientKey, campaignID), listID, sqlWhere).Length);
        }

        public UpdateResult updateProspects(string clientKey, int campaignID, int listID, string sqlWhere, Prospect[] prospectFieldValue)
        {
            return Answer<UpdateResult>(clientKey, r =>
            {
                Campaign tCampaign = Find(clientKey, campaignID);
                DataRow[] tRows = SelectInList(tCampaign, listID, sqlWhere);
                foreach (Prospect tValue in tRows.Length == 0 ? new Prospect[0] : prospectFieldValue)
                {
                    if (!tCampaign.Prospects.Columns.Contains(tValue.fieldName)) { tCampaign.Prospects.Columns.Add(tValue.fieldName, typeof(string)); }
                    foreach (DataRow tRow in tRows) { tRow[tValue.fieldName] = tValue.fieldValue; }
                }
                r.count = tRows.Length;
            });
        }

        public DeleteResult deleteProspects(string clientKey, int campaignID, int listID, string sqlWhere)
        {
            return Answer<DeleteResult>(clientKey, r =>
            {
                DataRow[] tRows = SelectInList(Find(clientKey, campaignID), listID, sqlWhere);
                foreach (DataRow tRow in tRows) { tRow.Table.Rows.Remove(tRow); }
                r.count = tRows.Length;
            });
        }

        public ExportResult exportList(string clientKey, int campaignID, string sqlWhere, string[] prospectFields, ExportMethod exportMethod)
        {
            return Answer<ExportResult>(clientKey, r =>
            {
                DataRow[] tRows = Select(Find(clientKey, campaignID), sqlWhere);
                StringBuilder tContent = new StringBuilder(string.Join(",", prospectFields) + "\n");
                foreach (DataRow tRow in tRows) { tContent.Append(string.Join(",", prospectFields.Select(f => tRow[f] as string)) + "\n"); }
                using (WebClient tClient = Client(exportMethod.credential)) { tClient.UploadString(Location(exportMethod.fileOutputLocation), "PUT", tContent.ToString()); }
                r.count = tRows.Length;
            });
        }
    }
}
