namespace MFProxyCheck.RALDADEX {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MFProxyCheck.RALDADEX.RALDADEXService")]
    public interface RALDADEXService {
        
        [System.ServiceModel.OperationContractAttribute()]
        string getVersion();
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.InsertResult insertProspects(string clientKey, int campaignID, string listName, string fileInputLocation, MFProxyCheck.RALDADEX.Credential credential, string outputFormat, string email);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.Campaigns getCampaigns(string clientKey);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.CampaignLists getLists(string clientKey, int campaignID);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.DeleteResult deleteProspects(string clientKey, int campaignID, int listID, string sqlWhere);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.UpdateResult updateProspects(string clientKey, int campaignID, int listID, string sqlWhere, MFProxyCheck.RALDADEX.Prospect[] prospectFieldValue);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.QueryResult getAffectedCount(string clientKey, int campaignID, int listID, string sqlWhere);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.ProspectsResult getProspects(string clientKey, int campaignID, string sqlWhere, string[] prospectFields);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.ExportResult exportList(string clientKey, int campaignID, string sqlWhere, string[] prospectFields, MFProxyCheck.RALDADEX.ExportMethod exportMethod);
        
        [System.ServiceModel.OperationContractAttribute()]
        MFProxyCheck.RALDADEX.ExportCount getExportCount(string clientKey, int campaignID, string sqlWhere);
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class Campaigns {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MFProxyCheck.RALDADEX.CampaignItem[] data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class CampaignItem {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int campaignID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string campaignName { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class CampaignLists {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MFProxyCheck.RALDADEX.CampaignListItem[] data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class CampaignListItem {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int listID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string listName { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class InsertResult {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int listID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class DeleteResult {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class UpdateResult {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class QueryResult {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ExportCount {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ExportResult {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ProspectsResult {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int errorID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string errorDesc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MFProxyCheck.RALDADEX.Prospect[][] data { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class Prospect {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fieldName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fieldValue { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class Credential {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string userName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string password { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ExportMethod {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fileOutputLocation { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MFProxyCheck.RALDADEX.Credential credential { get; set; }
    }
}
