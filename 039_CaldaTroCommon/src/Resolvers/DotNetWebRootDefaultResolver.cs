/*
 * Computes a default web root address for generated applications. The application name is the
 * knowledge base name, replaced by the cloud virtual directory in cloud deploys. Otherwise it is
 * suffixed with the model name, and off trunk also with the design environment name. Spaces are
 * then removed. The address depends on the generator: a servlet address when JDBCLogEnabled is
 * present, Ruby addresses that depend on the web server, and otherwise a canonized virtual
 * directory switched to https when HTTP_PROTOCOL is Secure.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers.Url;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class DotNetWebRootDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			value = GetDefaultWebRoot(properties, model, model.KB.Name);
			return true;
		}

		public static string GetDefaultWebRoot(IPropertyBag properties, KBModel model, string kbName)
		{
			KnowledgeBase kb = model.KB;
			GxModel gxModel = model.GetAs<GxModel>();

			string webRoot = null;
			string kbname = kbName;

			bool IsCloud = gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes";
			if (IsCloud)
			{
				kbname = gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD_VIRTUAL_DIRECTORY");
			}
			else
			{
				// For example, KB "Sales" with model "Net" gives "SalesNet" on trunk, or
				// "SalesDevNet" off trunk in environment "Dev".
				if (kb.DesignModel.Environment.IsTrunk)
				{
					kbname += gxModel.Name;
				}
				else
				{
					kbname = kbname + kb.DesignModel.Environment.Name + gxModel.Name;
				}
			}

			kbname = kbname.Replace(" ", "");

			// Java web-root:
			if (properties.GetPropertyValue("JDBCLogEnabled") != null)
			{
				if (gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
				{
					string portTendencia = ":8080/";
					// Cloud addresses insert port 8080 unless the cloud helper check is true, in
					// which case only a slash separates the host and name.
					if(CloudHelper.UseGXtechnicalCloud())
					{
						portTendencia = "/";							
					}
					webRoot = properties.GetPropertyValue<string>("DEPLOY_WEBROOT") + portTendencia + kbname  + "/servlet/";
				}
				else
				{
					webRoot = "http://localhost:8080/" + kbname + "/servlet/";
				}
			}
			else if (gxModel.Environment.Generator == (int)CaldaTro.Common.Entities.GeneratorType.RubyWeb)
			{
				if (gxModel.Environment.Properties["idWebServer"].ToString() == "idWebServer_WEBRICK")
				{
					if (gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
					{
						webRoot = GetWebRoot(properties) + kbname + "/";
					}
					else
					{
						webRoot = "http://localhost:10080/" + kbname + "/";
					}
				}
				else
				{
					webRoot = "http://localhost/" + kbname + "/";
				}
			}
			else
			{
				if (gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
				{
					string cloudWebroot = properties.GetPropertyValue<string>("DEPLOY_WEBROOT");
					// A trailing port is stripped only when there is more than one colon. A
					// scheme-plus-port address keeps its scheme and drops everything from the last
					// colon.
					if ((cloudWebroot.IndexOf(':') != cloudWebroot.LastIndexOf(':')))
					{
						cloudWebroot = cloudWebroot.Remove(cloudWebroot.LastIndexOf(':'));
					}
					webRoot = UriHelper.CanonizeVirtualDirectoryName(cloudWebroot + "/" + kbname + "/");
				}
				else
				{
					webRoot = UriHelper.CanonizeVirtualDirectoryName("http://localhost/" + kbname + "/");
				}


				string protocol = model.GetDesignModel().GetPropertyValue<string>("HTTP_PROTOCOL");

				// https is applied only in this branch; the servlet and Ruby addresses keep their
				// scheme.
				if (protocol == "Secure")
				{
					webRoot = webRoot.Replace("http://", "https://");
				}
			}

			return webRoot;
		}

		private static string GetWebRoot(IPropertyBag properties)
		{
			string webroot = properties.GetPropertyValue<string>("DEPLOY_WEBROOT");

			// A missing or empty DEPLOY_WEBROOT yields "/"; otherwise a slash is appended only
			// when absent.
			if (string.IsNullOrEmpty(webroot))
				return "/";

			return webroot + (webroot.EndsWith("/") ? "" : "/");
		}
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
