namespace ProjectSecurity {
    using System.Diagnostics;
    using System.Data;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OrderServiceSoap", Namespace="http://www.ixdazo.com/webservices")]
    public class OrderService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AuthenticateKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKeyInformationOperationCompleted;
        
        private AuthenticateKeyCompletedEventHandler authenticateKeyCompletedHandler;
        
        private GetKeyInformationCompletedEventHandler getKeyInformationCompletedHandler;
        
        /// <remarks/>
        public OrderService() {
            this.Url = "http://cart.ixdazo.com/cart/OrderService.asmx";
        }
        
        /// <remarks/>
        public event AuthenticateKeyCompletedEventHandler AuthenticateKeyCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.authenticateKeyCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.authenticateKeyCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetKeyInformationCompletedEventHandler GetKeyInformationCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getKeyInformationCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getKeyInformationCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ixdazo.com/webservices/AuthenticateKey", RequestNamespace="http://www.ixdazo.com/webservices", ResponseNamespace="http://www.ixdazo.com/webservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeyStatus AuthenticateKey(KeyInformation keyInformation, string securityKey) {
            object[] results = this.Invoke("AuthenticateKey", new object[] {
                        keyInformation,
                        securityKey});
            return ((KeyStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAuthenticateKey(KeyInformation keyInformation, string securityKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenticateKey", new object[] {
                        keyInformation,
                        securityKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public KeyStatus EndAuthenticateKey(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((KeyStatus)(results[0]));
        }
        
        /// <remarks/>
        public void AuthenticateKeyAsync(KeyInformation keyInformation, string securityKey) {
            this.AuthenticateKeyAsync(keyInformation, securityKey, null);
        }
        
        /// <remarks/>
        public void AuthenticateKeyAsync(KeyInformation keyInformation, string securityKey, object userState) {
            if ((this.AuthenticateKeyOperationCompleted == null)) {
                this.AuthenticateKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateKeyOperationCompleted);
            }
            this.InvokeAsync("AuthenticateKey", new object[] {
                        keyInformation,
                        securityKey}, this.AuthenticateKeyOperationCompleted, userState);
        }
        
        private void OnAuthenticateKeyOperationCompleted(object arg) {
            if ((this.authenticateKeyCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authenticateKeyCompletedHandler(this, new AuthenticateKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ixdazo.com/webservices/GetKeyInformation", RequestNamespace="http://www.ixdazo.com/webservices", ResponseNamespace="http://www.ixdazo.com/webservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetKeyInformation(string key, string securityKey) {
            object[] results = this.Invoke("GetKeyInformation", new object[] {
                        key,
                        securityKey});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetKeyInformation(string key, string securityKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetKeyInformation", new object[] {
                        key,
                        securityKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetKeyInformation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetKeyInformationAsync(string key, string securityKey) {
            this.GetKeyInformationAsync(key, securityKey, null);
        }
        
        /// <remarks/>
        public void GetKeyInformationAsync(string key, string securityKey, object userState) {
            if ((this.GetKeyInformationOperationCompleted == null)) {
                this.GetKeyInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKeyInformationOperationCompleted);
            }
            this.InvokeAsync("GetKeyInformation", new object[] {
                        key,
                        securityKey}, this.GetKeyInformationOperationCompleted, userState);
        }
        
        private void OnGetKeyInformationOperationCompleted(object arg) {
            if ((this.getKeyInformationCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeyInformationCompletedHandler(this, new GetKeyInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ixdazo.com/webservices")]
    [System.SerializableAttribute()]
    public class KeyInformation {
        
        private string activationKeyField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string address_1Field;
        
        private string address_2Field;
        
        private string cityField;
        
        private string stateField;
        
        private string zipField;
        
        private string countryField;
        
        private string emailField;
        
        private string mac_AddressField;
        
        private string commentsField;
        
        /// <remarks/>
        public string ActivationKey {
            get {
                return this.activationKeyField;
            }
            set {
                this.activationKeyField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string Address_1 {
            get {
                return this.address_1Field;
            }
            set {
                this.address_1Field = value;
            }
        }
        
        /// <remarks/>
        public string Address_2 {
            get {
                return this.address_2Field;
            }
            set {
                this.address_2Field = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string Mac_Address {
            get {
                return this.mac_AddressField;
            }
            set {
                this.mac_AddressField = value;
            }
        }
        
        /// <remarks/>
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}
