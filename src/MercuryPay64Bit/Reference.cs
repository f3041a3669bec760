namespace FrontEndV1_4.MercuryPay64Bit {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.mercurypay.com", ConfigurationName="MercuryPay64Bit.wsSoap")]
    public interface wsSoap {
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet CBatch(string merchant);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CBatch", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> CBatchAsync(string merchant);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/AllowRunAsDebit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool AllowRunAsDebit(string merchant, string pw, string account);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/AllowRunAsDebit", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> AllowRunAsDebitAsync(string merchant, string pw, string account);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CTranDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CTranDetail(string merchant, string pw, string invoice);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CTranDetail", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CTranDetailAsync(string merchant, string pw, string invoice);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CAllDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CAllDetail(string merchant, string pw, string invoice, string startdate, string enddate);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CAllDetail", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CAllDetailAsync(string merchant, string pw, string invoice, string startdate, string enddate);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CAllDetailEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CAllDetailEx(string merchant, string pw, string invoice, string startdate, string enddate, string transactioncode);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CAllDetailEx", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CAllDetailExAsync(string merchant, string pw, string invoice, string startdate, string enddate, string transactioncode);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CAllGiftDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CAllGiftDetail(string merchant, string pw, string invoice, string startdate, string enddate);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CAllGiftDetail", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CAllGiftDetailAsync(string merchant, string pw, string invoice, string startdate, string enddate);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CreditTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CreditTransaction(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/CreditTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CreditTransactionAsync(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/GiftTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GiftTransaction(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/GiftTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GiftTransactionAsync(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/LoyaltyTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string LoyaltyTransaction(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/LoyaltyTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LoyaltyTransactionAsync(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/AssociateAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool AssociateAccount(string account, string identifier, string merchantid, string memo, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/AssociateAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> AssociateAccountAsync(string account, string identifier, string merchantid, string memo, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/RemoveAccountAssociation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RemoveAccountAssociation(string account, string identifier, string merchantid, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/RemoveAccountAssociation", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> RemoveAccountAssociationAsync(string account, string identifier, string merchantid, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/Lookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Lookup(string tran, string pw);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mercurypay.com/Lookup", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LookupAsync(string tran, string pw);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class wsSoapClient : System.ServiceModel.ClientBase<wsSoap>, wsSoap {
        
        /// <remarks/>
        public wsSoapClient() {
        }
        
        /// <remarks/>
        public wsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public wsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public wsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public wsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public System.Data.DataSet CBatch(string merchant) {
            return base.Channel.CBatch(merchant);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<System.Data.DataSet> CBatchAsync(string merchant) {
            return base.Channel.CBatchAsync(merchant);
        }
        
        /// <remarks/>
        public bool AllowRunAsDebit(string merchant, string pw, string account) {
            return base.Channel.AllowRunAsDebit(merchant, pw, account);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> AllowRunAsDebitAsync(string merchant, string pw, string account) {
            return base.Channel.AllowRunAsDebitAsync(merchant, pw, account);
        }
        
        /// <remarks/>
        public string CTranDetail(string merchant, string pw, string invoice) {
            return base.Channel.CTranDetail(merchant, pw, invoice);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CTranDetailAsync(string merchant, string pw, string invoice) {
            return base.Channel.CTranDetailAsync(merchant, pw, invoice);
        }
        
        /// <remarks/>
        public string CAllDetail(string merchant, string pw, string invoice, string startdate, string enddate) {
            return base.Channel.CAllDetail(merchant, pw, invoice, startdate, enddate);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CAllDetailAsync(string merchant, string pw, string invoice, string startdate, string enddate) {
            return base.Channel.CAllDetailAsync(merchant, pw, invoice, startdate, enddate);
        }
        
        /// <remarks/>
        public string CAllDetailEx(string merchant, string pw, string invoice, string startdate, string enddate, string transactioncode) {
            return base.Channel.CAllDetailEx(merchant, pw, invoice, startdate, enddate, transactioncode);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CAllDetailExAsync(string merchant, string pw, string invoice, string startdate, string enddate, string transactioncode) {
            return base.Channel.CAllDetailExAsync(merchant, pw, invoice, startdate, enddate, transactioncode);
        }
        
        /// <remarks/>
        public string CAllGiftDetail(string merchant, string pw, string invoice, string startdate, string enddate) {
            return base.Channel.CAllGiftDetail(merchant, pw, invoice, startdate, enddate);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CAllGiftDetailAsync(string merchant, string pw, string invoice, string startdate, string enddate) {
            return base.Channel.CAllGiftDetailAsync(merchant, pw, invoice, startdate, enddate);
        }
        
        /// <remarks/>
        public string CreditTransaction(string tran, string pw) {
            return base.Channel.CreditTransaction(tran, pw);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> CreditTransactionAsync(string tran, string pw) {
            return base.Channel.CreditTransactionAsync(tran, pw);
        }
        
        /// <remarks/>
        public string GiftTransaction(string tran, string pw) {
            return base.Channel.GiftTransaction(tran, pw);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> GiftTransactionAsync(string tran, string pw) {
            return base.Channel.GiftTransactionAsync(tran, pw);
        }
        
        /// <remarks/>
        public string LoyaltyTransaction(string tran, string pw) {
            return base.Channel.LoyaltyTransaction(tran, pw);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> LoyaltyTransactionAsync(string tran, string pw) {
            return base.Channel.LoyaltyTransactionAsync(tran, pw);
        }
        
        /// <remarks/>
        public bool AssociateAccount(string account, string identifier, string merchantid, string memo, string pw) {
            return base.Channel.AssociateAccount(account, identifier, merchantid, memo, pw);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> AssociateAccountAsync(string account, string identifier, string merchantid, string memo, string pw) {
            return base.Channel.AssociateAccountAsync(account, identifier, merchantid, memo, pw);
        }
        
        /// <remarks/>
        public bool RemoveAccountAssociation(string account, string identifier, string merchantid, string pw) {
            return base.Channel.RemoveAccountAssociation(account, identifier, merchantid, pw);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> RemoveAccountAssociationAsync(string account, string identifier, string merchantid, string pw) {
            return base.Channel.RemoveAccountAssociationAsync(account, identifier, merchantid, pw);
        }
        
        /// <remarks/>
        public string Lookup(string tran, string pw) {
            return base.Channel.Lookup(tran, pw);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> LookupAsync(string tran, string pw) {
            return base.Channel.LookupAsync(tran, pw);
        }
    }
}
