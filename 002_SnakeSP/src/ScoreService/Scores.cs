/*
 * A SOAP client proxy for the score web service, built on SoapHttpClientProtocol. It offers two
 * operations, SetScore and GetScores. Each has a blocking form and a Begin/End pair for
 * asynchronous calls. All of them go to the endpoint in Url, which the constructor sets and
 * callers may replace before calling.
 */
namespace SnakeSP.ScoreService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ScoresSoap", Namespace="http://snakelab/")]
    public class Scores : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Scores() {
            // Default endpoint only; ScoreEntry overwrites Url from configuration before
            // uploading.
            this.Url = "http://localhost/snakescores/default.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://snakelab/SetScore", RequestNamespace="http://snakelab/", ResponseNamespace="http://snakelab/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetScore(string firstName, string lastName, string initials, int snakeLength, string delegateID) {
            // Arguments are sent by position, so the array order must match the parameter order of
            // the service's SetScore. The operation returns nothing.
            this.Invoke("SetScore", new object[] {
                        firstName,
                        lastName,
                        initials,
                        snakeLength,
                        delegateID});
        }
        
        public System.IAsyncResult BeginSetScore(string firstName, string lastName, string initials, int snakeLength, string delegateID, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking. The returned IAsyncResult must be passed to
            // EndSetScore to finish the call.
            return this.BeginInvoke("SetScore", new object[] {
                        firstName,
                        lastName,
                        initials,
                        snakeLength,
                        delegateID}, callback, asyncState);
        }
        
        public void EndSetScore(System.IAsyncResult asyncResult) {
            // Completes the call started by BeginSetScore. There is no result to unpack.
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://snakelab/GetScores", RequestNamespace="http://snakelab/", ResponseNamespace="http://snakelab/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetScores() {
            object[] results = this.Invoke("GetScores", new object[0]);
            // The single return value comes back as element 0 and is cast to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetScores(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetScores", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndGetScores(System.IAsyncResult asyncResult) {
            // Same unpacking as GetScores, applied to the result of BeginGetScores.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
