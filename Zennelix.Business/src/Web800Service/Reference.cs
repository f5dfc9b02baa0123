//------------------------------------------------------------------------------
// Client proxy of the Web800 agent web service (SOAP 1.1, document/literal, namespace
// http://tempuri.org/), in the form wsdl.exe generates; the methods are those Web800.cs calls.
//------------------------------------------------------------------------------

namespace Zennelix.Business.Web800Service {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Web800ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Web800Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Web800Service() {
            // The endpoint is read from an application settings value, so moving the service needs
            // only configuration; callers can still set Url on an instance before a call.
            this.Url = global::Zennelix.Business.Properties.Settings.Default.Zennelix_Business_Web800Service_Web800Service;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentCreate800User", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AgentCreate800User(string agentUser, string agentPass, string pstnPhone) {
            // Invoke serializes the arguments by position into the wrapped request element; a SOAP
            // fault from the service surfaces as a SoapException.
            object[] results = this.Invoke("AgentCreate800User", new object[] {
                        agentUser,
                        agentPass,
                        pstnPhone});
            // results[0] is the response's return value; the cast assumes the service answers with
            // a string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentUpdateUserPSTNNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AgentUpdateUserPSTNNumber(string agentUser, string agentPass, string userPhone, string pstnPhone) {
            // Sends the same agent credentials as every call, plus the user's number and the PSTN
            // number to set.
            object[] results = this.Invoke("AgentUpdateUserPSTNNumber", new object[] {
                        agentUser,
                        agentPass,
                        userPhone,
                        pstnPhone});
            // This operation returns an integer instead of a string; the meaning of each value is
            // set by the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentCreate800CallBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AgentCreate800CallBack(string agentUser, string agentPass, string userPhone, string userPstnPhone) {
            // The argument order here must match the service's parameter order, since Invoke sends
            // them by position.
            object[] results = this.Invoke("AgentCreate800CallBack", new object[] {
                        agentUser,
                        agentPass,
                        userPhone,
                        userPstnPhone});
            // The result is passed back as the service's text, with no parsing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentCreate800TPhoneCallBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AgentCreate800TPhoneCallBack(string agentUser, string agentPass, string userPhone, string userPstnPhone, string pstn800Phones, int mode, int timeOut) {
            // mode and timeOut go as integers in the positions shown; pstn800Phones travels as one
            // string.
            object[] results = this.Invoke("AgentCreate800TPhoneCallBack", new object[] {
                        agentUser,
                        agentPass,
                        userPhone,
                        userPstnPhone,
                        pstn800Phones,
                        mode,
                        timeOut});
            // The returned text is handed back unparsed for the caller to interpret.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentCreate800WelcomeFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AgentCreate800WelcomeFile(string agentUser, string agentPass, string userPhone, string fileName) {
            // Takes a file name as text; any upload of the file itself is not part of this call.
            object[] results = this.Invoke("AgentCreate800WelcomeFile", new object[] {
                        agentUser,
                        agentPass,
                        userPhone,
                        fileName});
            // Returns the service's integer result directly; a response that is not an int makes
            // the cast throw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentQuery800CallBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AgentQuery800CallBack(string agentUser, string agentPass, string userPhone, string sequenceNumber) {
            // sequenceNumber is sent as text and picks the callback to query.
            object[] results = this.Invoke("AgentQuery800CallBack", new object[] {
                        agentUser,
                        agentPass,
                        userPhone,
                        sequenceNumber});
            // The answer comes back as one string, unparsed.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AgentQuery800PeriodCallBack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] AgentQuery800PeriodCallBack(string agentUser, string agentPass, string userPhone, string startDate, string endDate) {
            // Both dates are sent as strings, so their format is agreed between the caller and the
            // service.
            object[] results = this.Invoke("AgentQuery800PeriodCallBack", new object[] {
                        agentUser,
                        agentPass,
                        userPhone,
                        startDate,
                        endDate});
            // The response is read as an object array whose elements are whatever the serializer
            // produced for untyped items, so callers must check their types.
            return ((object[])(results[0]));
        }
    }
}
