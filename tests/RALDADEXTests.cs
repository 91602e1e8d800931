/*
 * Tests the list service over SOAP against its server process, which is started afresh for every
 * test with a seed file of campaigns for two client keys. Each test reaches the service only
 * through the generated client. Lists come into being by inserting prospects from a CSV file, and
 * later calls filter them with SQL-like where clauses. Several checks expect error code 1002 for
 * bad keys, clauses, files and campaigns.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MFProxyCheck.RALDADEX;
using Xunit;

namespace Tests
{
    public class RALDADEXTests : IDisposable
    {
        private const string Key = "demo-key";
        private readonly ServerProcess m_tServer;
        private readonly RALDADEXServiceClient m_tClient;
        private readonly string m_tFolder = ProcessRunner.NewFolder();

        public RALDADEXTests()
        {
            // Seed rows are key, campaign id and name separated by tabs. Campaign 201 belongs to
            // another key and must stay out of reach of demo-key.
            File.WriteAllText(Path.Combine(m_tFolder, "seed.tsv"), "demo-key\t101\tSpring mailing\ndemo-key\t102\tAutumn mailing\nother-key\t201\tOther\n");
            m_tServer = new ServerProcess("RALDADEXServer.exe", "\"" + Path.Combine(m_tFolder, "seed.tsv") + "\"");
            // A BasicHttpBinding with an explicit address needs no configuration file; the path
            // must match the one the server listens on.
            m_tClient = new RALDADEXServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:" + m_tServer.Port + "/services/RALDADEX"));
        }

        public void Dispose()
        {
            // Abort drops the channel without the close exchange that Close performs, which would
            // throw if the channel had faulted.
            m_tClient.Abort();
            m_tServer.Dispose();
        }

        /// <summary>Inserts three prospects into list "March" of campaign 101 and returns the list id.</summary>
        private int InsertMarch()
        {
            string tFile = Path.Combine(m_tFolder, "prospects.csv");
            File.WriteAllText(tFile, "firstName,lastName,city\nAnna,Berg,Berlin\nBen,Cole,Bonn\nCara,Dahl,Berlin\n");
            // Three data rows under the header give a count of 3. The returned listID is what
            // later calls use to address this list.
            InsertResult tInsert = m_tClient.insertProspects(Key, 101, "March", tFile, null, "csv", "");
            Assert.Equal(0, tInsert.errorID);
            Assert.Equal(3, tInsert.count);
            return tInsert.listID;
        }

        private string[] Names(string sqlWhere)
        {
            // Each prospect comes back as an array of fields in the requested order, so p[0] is
            // firstName and p[1] is city, printed as 'firstName=Anna city=Berlin'.
            return m_tClient.getProspects(Key, 101, sqlWhere, new[] { "firstName", "city" }).data
                .Select(p => p[0].fieldName + "=" + p[0].fieldValue + " " + p[1].fieldName + "=" + p[1].fieldValue).ToArray();
        }

        [Fact]
        public void GetVersionNamesTheStandIn()
        {
            Assert.Equal("RALDADEX stand-in 1.0", m_tClient.getVersion());
        }

        [Fact]
        public void CampaignsOfTheKeyAndTheirLists()
        {
            Campaigns tCampaigns = m_tClient.getCampaigns(Key);
            Assert.Equal(0, tCampaigns.errorID);
            Assert.Equal(new[] { "101 Spring mailing", "102 Autumn mailing" }, tCampaigns.data.Select(c => c.campaignID + " " + c.campaignName));
            // A campaign without lists returns null data rather than an empty array.
            Assert.Null(m_tClient.getLists(Key, 101).data);

            int tListID = InsertMarch();
            CampaignListItem tList = Assert.Single(m_tClient.getLists(Key, 101).data);
            Assert.Equal(tListID, tList.listID);
            Assert.Equal("March", tList.listName);
            // Campaign 102 gets no list from an insert into 101, and 201 shows none to a key it
            // does not belong to.
            Assert.Null(m_tClient.getLists(Key, 102).data);
            Assert.Null(m_tClient.getLists(Key, 201).data);
        }

        [Fact]
        public void InsertFromAFileThenGetWithAWhereClause()
        {
            int tListID = InsertMarch();
            // Two of the three rows have city Berlin, and an empty clause returns all of them.
            Assert.Equal(new[] { "firstName=Anna city=Berlin", "firstName=Cara city=Berlin" }, Names("city = 'Berlin'"));
            Assert.Equal(3, Names("").Length);

            // A second insert under the same name adds to the same list.
            string tFile = Path.Combine(m_tFolder, "more.csv");
            File.WriteAllText(tFile, "firstName,city\nDora,Essen\n");
            InsertResult tInsert = m_tClient.insertProspects(Key, 101, "March", tFile, null, "csv", "");
            // Inserting again under the name March returns the same listID instead of creating a
            // new list.
            Assert.Equal(tListID, tInsert.listID);
            Assert.Equal(new[] { "firstName=Dora city=Essen" }, Names("firstName LIKE 'D%'"));
        }

        [Fact]
        public void CountUpdateAndDeleteInAList()
        {
            int tListID = InsertMarch();
            Assert.Equal(2, m_tClient.getAffectedCount(Key, 101, tListID, "city = 'Berlin'").count);
            // A list id with no list behind it counts zero rather than failing.
            Assert.Equal(0, m_tClient.getAffectedCount(Key, 101, tListID + 1, "city = 'Berlin'").count);

            // Only Ben matches, so one row is updated, after which all three rows are in Berlin.
            UpdateResult tUpdate = m_tClient.updateProspects(Key, 101, tListID, "firstName = 'Ben'", new[] { new Prospect { fieldName = "city", fieldValue = "Berlin" } });
            Assert.Equal(1, tUpdate.count);
            Assert.Equal(3, Names("city = 'Berlin'").Length);

            // Ben and Cara are deleted, leaving Anna, and a null clause in Names then returns the
            // one row left.
            Assert.Equal(2, m_tClient.deleteProspects(Key, 101, tListID, "firstName <> 'Anna'").count);
            Assert.Equal(1, m_tClient.getAffectedCount(Key, 101, tListID, "").count);
            Assert.Equal(new[] { "firstName=Anna city=Berlin" }, Names(null));
        }

        [Fact]
        public void ExportCountAndTheExportedFile()
        {
            InsertMarch();
            // Export counts span the campaign, so campaign 102, which has no lists, counts 0.
            Assert.Equal(2, m_tClient.getExportCount(Key, 101, "city = 'Berlin'").count);
            Assert.Equal(0, m_tClient.getExportCount(Key, 102, "").count);

            string tExport = Path.Combine(m_tFolder, "export.csv");
            ExportResult tResult = m_tClient.exportList(Key, 101, "city = 'Berlin'", new[] { "lastName", "firstName" }, new ExportMethod { fileOutputLocation = tExport });
            Assert.Equal(0, tResult.errorID);
            Assert.Equal(2, tResult.count);
            // The file lists the columns in the requested order under a header and ends each line
            // with LF only.
            Assert.Equal("lastName,firstName\nBerg,Anna\nDahl,Cara\n", File.ReadAllText(tExport));
        }

        [Fact]
        public void ErrorPaths_UnknownKeyRejectedWhereClauseMissingFileAndForeignCampaign()
        {
            Campaigns tUnknown = m_tClient.getCampaigns("no-such-key");
            // An unknown key gives errorID 1002 with a description naming the cause, for counts as
            // well as for reads.
            Assert.Equal(1002, tUnknown.errorID);
            Assert.Contains("unknown client key", tUnknown.errorDesc);
            Assert.Equal(1002, m_tClient.getExportCount("no-such-key", 101, "").errorID);

            int tListID = InsertMarch();
            // An incomplete where clause is reported through errorID and errorDesc rather than as
            // a fault.
            QueryResult tBadWhere = m_tClient.getAffectedCount(Key, 101, tListID, "city = ");
            Assert.Equal(1002, tBadWhere.errorID);
            Assert.False(string.IsNullOrEmpty(tBadWhere.errorDesc));

            InsertResult tMissing = m_tClient.insertProspects(Key, 101, "April", Path.Combine(m_tFolder, "missing.csv"), null, "csv", "");
            Assert.Equal(1002, tMissing.errorID);
            Assert.Contains("missing.csv", tMissing.errorDesc);
            // The failed insert created no list: April is absent and March is still the only list.
            Assert.Equal("March", Assert.Single(m_tClient.getLists(Key, 101).data).listName);

            // Campaign 201 belongs to another key, so inserting into it fails with 1002.
            InsertResult tForeign = m_tClient.insertProspects(Key, 201, "April", Path.Combine(m_tFolder, "prospects.csv"), null, "csv", "");
            Assert.Equal(1002, tForeign.errorID);
        }
    }
}
