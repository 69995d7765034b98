using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Jalnora.Common.GXtechnicalCloudInitialization
{
    /// <summary>
    /// One named parameter sent to or returned by the cloud deployment service.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "GXtechnicalCloud")]
    public class DeployToCloudParmDeployToCloudParmItem
    {
        public string ParmCode { get; set; }
        public string ParmVal { get; set; }
    }

    /// <summary>
    /// SOAP client of the cloud deployment service's deploytocloud procedure: it sends the parameters
    /// and gets back the result parameters and a result code (0 is success). Url names the
    /// service.
    /// </summary>
    [WebServiceBinding(Name = "deploytocloudSoapBinding", Namespace = "GXtechnicalCloud")]
    [DesignerCategory("code")]
    public class deploytocloud : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("GXtechnicalCloud/deploytocloud.Execute", RequestNamespace = "GXtechnicalCloud", ResponseNamespace = "GXtechnicalCloud", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray("Parmsout")]
        [return: XmlArrayItem("DeployToCloudParm.DeployToCloudParmItem", IsNullable = false)]
        public DeployToCloudParmDeployToCloudParmItem[] Execute(
            [XmlArray("Parmsin")][XmlArrayItem("DeployToCloudParm.DeployToCloudParmItem", IsNullable = false)] DeployToCloudParmDeployToCloudParmItem[] parmsin,
            out short result)
        {
            object[] results = Invoke("Execute", new object[] { parmsin });
            result = (short)results[1];
            return (DeployToCloudParmDeployToCloudParmItem[])results[0];
        }
    }
}
