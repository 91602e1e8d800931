namespace MFProxyCheck.RALDADEX {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class RALDADEXServiceClient : System.ServiceModel.ClientBase<RALDADEXService>, RALDADEXService {
        
        public RALDADEXServiceClient() {
        }
        
        public RALDADEXServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RALDADEXServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RALDADEXServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RALDADEXServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string getVersion() {
            return base.Channel.getVersion();
        }
        
        public MFProxyCheck.RALDADEX.InsertResult insertProspects(string clientKey, int campaignID, string listName, string fileInputLocation, MFProxyCheck.RALDADEX.Credential credential, string outputFormat, string email) {
            return base.Channel.insertProspects(clientKey, campaignID, listName, fileInputLocation, credential, outputFormat, email);
        }
        
        public MFProxyCheck.RALDADEX.Campaigns getCampaigns(string clientKey) {
            return base.Channel.getCampaigns(clientKey);
        }
        
        public MFProxyCheck.RALDADEX.CampaignLists getLists(string clientKey, int campaignID) {
            return base.Channel.getLists(clientKey, campaignID);
        }
        
        public MFProxyCheck.RALDADEX.DeleteResult deleteProspects(string clientKey, int campaignID, int listID, string sqlWhere) {
            return base.Channel.deleteProspects(clientKey, campaignID, listID, sqlWhere);
        }
        
        public MFProxyCheck.RALDADEX.UpdateResult updateProspects(string clientKey, int campaignID, int listID, string sqlWhere, MFProxyCheck.RALDADEX.Prospect[] prospectFieldValue) {
            return base.Channel.updateProspects(clientKey, campaignID, listID, sqlWhere, prospectFieldValue);
        }
        
        public MFProxyCheck.RALDADEX.QueryResult getAffectedCount(string clientKey, int campaignID, int listID, string sqlWhere) {
            return base.Channel.getAffectedCount(clientKey, campaignID, listID, sqlWhere);
        }
        
        public MFProxyCheck.RALDADEX.ProspectsResult getProspects(string clientKey, int campaignID, string sqlWhere, string[] prospectFields) {
            return base.Channel.getProspects(clientKey, campaignID, sqlWhere, prospectFields);
        }
        
        public MFProxyCheck.RALDADEX.ExportResult exportList(string clientKey, int campaignID, string sqlWhere, string[] prospectFields, MFProxyCheck.RALDADEX.ExportMethod exportMethod) {
            return base.Channel.exportList(clientKey, campaignID, sqlWhere, prospectFields, exportMethod);
        }
        
        public MFProxyCheck.RALDADEX.ExportCount getExportCount(string clientKey, int campaignID, string sqlWhere) {
            return base.Channel.getExportCount(clientKey, campaignID, sqlWhere);
        }
    }
}
