namespace ExpressThermo2007Pro.activation_server {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="elpswSoap", Namespace="http://activation.example/")]
    public class elpsw : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ActivateModuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcknowledgeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerRegistrationDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCustomerRegistrationDataOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public elpsw() {
            this.Url = global::ExpressThermo2007Pro.Properties.Settings.Default.ExpressThermo_2007_Pro_activation_server_elpsw;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ActivateModuleCompletedEventHandler ActivateModuleCompleted;
        
        public event AcknowledgeCompletedEventHandler AcknowledgeCompleted;
        
        public event GetCustomerRegistrationDataCompletedEventHandler GetCustomerRegistrationDataCompleted;
        
        public event UpdateCustomerRegistrationDataCompletedEventHandler UpdateCustomerRegistrationDataCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://activation.example/ActivateModule", RequestNamespace="http://activation.example/", ResponseNamespace="http://activation.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivateModuleResult ActivateModule(string LPVersion, string LicenceKey, int LicFileVersion, int Requesttype, int RunNo, string Customername, string EMailAdr, string EntryKey, string InstCodes, string Modulename, string OEMName, string Projectname, string Ticket, System.DateTime LicFileDate, string LanguageCode) {
            object[] results = this.Invoke("ActivateModule", new object[] {
                        LPVersion,
                        LicenceKey,
                        LicFileVersion,
                        Requesttype,
                        RunNo,
                        Customername,
                        EMailAdr,
                        EntryKey,
                        InstCodes,
                        Modulename,
                        OEMName,
                        Projectname,
                        Ticket,
                        LicFileDate,
                        LanguageCode});
            return ((ActivateModuleResult)(results[0]));
        }
        
        public void ActivateModuleAsync(string LPVersion, string LicenceKey, int LicFileVersion, int Requesttype, int RunNo, string Customername, string EMailAdr, string EntryKey, string InstCodes, string Modulename, string OEMName, string Projectname, string Ticket, System.DateTime LicFileDate, string LanguageCode) {
            this.ActivateModuleAsync(LPVersion, LicenceKey, LicFileVersion, Requesttype, RunNo, Customername, EMailAdr, EntryKey, InstCodes, Modulename, OEMName, Projectname, Ticket, LicFileDate, LanguageCode, null);
        }
        
        public void ActivateModuleAsync(string LPVersion, string LicenceKey, int LicFileVersion, int Requesttype, int RunNo, string Customername, string EMailAdr, string EntryKey, string InstCodes, string Modulename, string OEMName, string Projectname, string Ticket, System.DateTime LicFileDate, string LanguageCode, object userState) {
            if ((this.ActivateModuleOperationCompleted == null)) {
                this.ActivateModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateModuleOperationCompleted);
            }
            this.InvokeAsync("ActivateModule", new object[] {
                        LPVersion,
                        LicenceKey,
                        LicFileVersion,
                        Requesttype,
                        RunNo,
                        Customername,
                        EMailAdr,
                        EntryKey,
                        InstCodes,
                        Modulename,
                        OEMName,
                        Projectname,
                        Ticket,
                        LicFileDate,
                        LanguageCode}, this.ActivateModuleOperationCompleted, userState);
        }
        
        private void OnActivateModuleOperationCompleted(object arg) {
            if ((this.ActivateModuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateModuleCompleted(this, new ActivateModuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://activation.example/Acknowledge", RequestNamespace="http://activation.example/", ResponseNamespace="http://activation.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Acknowledge(string ticket, bool ok) {
            object[] results = this.Invoke("Acknowledge", new object[] {
                        ticket,
                        ok});
            return ((bool)(results[0]));
        }
        
        public void AcknowledgeAsync(string ticket, bool ok) {
            this.AcknowledgeAsync(ticket, ok, null);
        }
        
        public void AcknowledgeAsync(string ticket, bool ok, object userState) {
            if ((this.AcknowledgeOperationCompleted == null)) {
                this.AcknowledgeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcknowledgeOperationCompleted);
            }
            this.InvokeAsync("Acknowledge", new object[] {
                        ticket,
                        ok}, this.AcknowledgeOperationCompleted, userState);
        }
        
        private void OnAcknowledgeOperationCompleted(object arg) {
            if ((this.AcknowledgeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcknowledgeCompleted(this, new AcknowledgeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://activation.example/GetCustomerRegistrationData", RequestNamespace="http://activation.example/", ResponseNamespace="http://activation.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CustomerRegistrationData GetCustomerRegistrationData(string LicenceID) {
            object[] results = this.Invoke("GetCustomerRegistrationData", new object[] {
                        LicenceID});
            return ((CustomerRegistrationData)(results[0]));
        }
        
        public void GetCustomerRegistrationDataAsync(string LicenceID) {
            this.GetCustomerRegistrationDataAsync(LicenceID, null);
        }
        
        public void GetCustomerRegistrationDataAsync(string LicenceID, object userState) {
            if ((this.GetCustomerRegistrationDataOperationCompleted == null)) {
                this.GetCustomerRegistrationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomerRegistrationDataOperationCompleted);
            }
            this.InvokeAsync("GetCustomerRegistrationData", new object[] {
                        LicenceID}, this.GetCustomerRegistrationDataOperationCompleted, userState);
        }
        
        private void OnGetCustomerRegistrationDataOperationCompleted(object arg) {
            if ((this.GetCustomerRegistrationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomerRegistrationDataCompleted(this, new GetCustomerRegistrationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://activation.example/UpdateCustomerRegistrationData", RequestNamespace="http://activation.example/", ResponseNamespace="http://activation.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCustomerRegistrationData(string RegisteredToName, string RegisteredToCompany, string RegisteredToEmail, string RegisteredToAddress, string RegisteredToPostalCode, string RegisteredToCity, string RegisteredToCountry, string RegisteredToTel, string RegisteredToFax, bool SubscribeNewsletter, string LicenceID) {
            object[] results = this.Invoke("UpdateCustomerRegistrationData", new object[] {
                        RegisteredToName,
                        RegisteredToCompany,
                        RegisteredToEmail,
                        RegisteredToAddress,
                        RegisteredToPostalCode,
                        RegisteredToCity,
                        RegisteredToCountry,
                        RegisteredToTel,
                        RegisteredToFax,
                        SubscribeNewsletter,
                        LicenceID});
            return ((bool)(results[0]));
        }
        
        public void UpdateCustomerRegistrationDataAsync(string RegisteredToName, string RegisteredToCompany, string RegisteredToEmail, string RegisteredToAddress, string RegisteredToPostalCode, string RegisteredToCity, string RegisteredToCountry, string RegisteredToTel, string RegisteredToFax, bool SubscribeNewsletter, string LicenceID) {
            this.UpdateCustomerRegistrationDataAsync(RegisteredToName, RegisteredToCompany, RegisteredToEmail, RegisteredToAddress, RegisteredToPostalCode, RegisteredToCity, RegisteredToCountry, RegisteredToTel, RegisteredToFax, SubscribeNewsletter, LicenceID, null);
        }
        
        public void UpdateCustomerRegistrationDataAsync(string RegisteredToName, string RegisteredToCompany, string RegisteredToEmail, string RegisteredToAddress, string RegisteredToPostalCode, string RegisteredToCity, string RegisteredToCountry, string RegisteredToTel, string RegisteredToFax, bool SubscribeNewsletter, string LicenceID, object userState) {
            if ((this.UpdateCustomerRegistrationDataOperationCompleted == null)) {
                this.UpdateCustomerRegistrationDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCustomerRegistrationDataOperationCompleted);
            }
            this.InvokeAsync("UpdateCustomerRegistrationData", new object[] {
                        RegisteredToName,
                        RegisteredToCompany,
                        RegisteredToEmail,
                        RegisteredToAddress,
                        RegisteredToPostalCode,
                        RegisteredToCity,
                        RegisteredToCountry,
                        RegisteredToTel,
                        RegisteredToFax,
                        SubscribeNewsletter,
                        LicenceID}, this.UpdateCustomerRegistrationDataOperationCompleted, userState);
        }
        
        private void OnUpdateCustomerRegistrationDataOperationCompleted(object arg) {
            if ((this.UpdateCustomerRegistrationDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCustomerRegistrationDataCompleted(this, new UpdateCustomerRegistrationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://activation.example/")]
    public class ActivateModuleResult {
        
        private string ticketField;
        
        private int ackField;
        
        private string keysField;
        
        private string errormessageField;
        
        private int returncodeField;
        
        private int newWebActivationStateField;
        
        public string Ticket {
            get {
                return this.ticketField;
            }
            set {
                this.ticketField = value;
            }
        }
        
        public int Ack {
            get {
                return this.ackField;
            }
            set {
                this.ackField = value;
            }
        }
        
        public string Keys {
            get {
                return this.keysField;
            }
            set {
                this.keysField = value;
            }
        }
        
        public string Errormessage {
            get {
                return this.errormessageField;
            }
            set {
                this.errormessageField = value;
            }
        }
        
        public int Returncode {
            get {
                return this.returncodeField;
            }
            set {
                this.returncodeField = value;
            }
        }
        
        public int NewWebActivationState {
            get {
                return this.newWebActivationStateField;
            }
            set {
                this.newWebActivationStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17379")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://activation.example/")]
    public class CustomerRegistrationData {
        
        private string registeredToNameField;
        
        private string registeredToCompanyField;
        
        private string registeredToEmailField;
        
        private string registeredToAddressField;
        
        private string registeredToPostalCodeField;
        
        private string registeredToCityField;
        
        private string registeredToCountryField;
        
        private string registeredToTelField;
        
        private string registeredToFaxField;
        
        private bool subscribeNewsletterField;
        
        public string RegisteredToName {
            get {
                return this.registeredToNameField;
            }
            set {
                this.registeredToNameField = value;
            }
        }
        
        public string RegisteredToCompany {
            get {
                return this.registeredToCompanyField;
            }
            set {
                this.registeredToCompanyField = value;
            }
        }
        
        public string RegisteredToEmail {
            get {
                return this.registeredToEmailField;
            }
            set {
                this.registeredToEmailField = value;
            }
        }
        
        public string RegisteredToAddress {
            get {
                return this.registeredToAddressField;
            }
            set {
                this.registeredToAddressField = value;
            }
        }
        
        public string RegisteredToPostalCode {
            get {
                return this.registeredToPostalCodeField;
            }
            set {
                this.registeredToPostalCodeField = value;
            }
        }
        
        public string RegisteredToCity {
            get {
                return this.registeredToCityField;
            }
            set {
                this.registeredToCityField = value;
            }
        }
        
        public string RegisteredToCountry {
            get {
                return this.registeredToCountryField;
            }
            set {
                this.registeredToCountryField = value;
            }
        }
        
        public string RegisteredToTel {
            get {
                return this.registeredToTelField;
            }
            set {
                this.registeredToTelField = value;
            }
        }
        
        public string RegisteredToFax {
            get {
                return this.registeredToFaxField;
            }
            set {
                this.registeredToFaxField = value;
            }
        }
        
        public bool SubscribeNewsletter {
            get {
                return this.subscribeNewsletterField;
            }
            set {
                this.subscribeNewsletterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ActivateModuleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActivateModuleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ActivateModuleResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivateModuleResult)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AcknowledgeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AcknowledgeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetCustomerRegistrationDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCustomerRegistrationDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CustomerRegistrationData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CustomerRegistrationData)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17379")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateCustomerRegistrationDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateCustomerRegistrationDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
