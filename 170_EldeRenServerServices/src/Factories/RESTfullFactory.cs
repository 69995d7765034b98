/*
 * Builds the WCF host for each REST service type: a WebServiceHost2 over the given base addresses,
 * with a RESTRequestInterceptor added before returning it.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using Microsoft.ServiceModel.Web;
using EldeRen.Server.Services.REST;

namespace EldeRen.Server.Services.Factories
{
    public class RESTfullFactory : WebServiceHost2Factory
    {
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            WebServiceHost2 svcHost = new WebServiceHost2(serviceType, true, baseAddresses);
            svcHost.Interceptors.Add(new RESTRequestInterceptor("GXserver"));
            return svcHost;
        }
    }
}
