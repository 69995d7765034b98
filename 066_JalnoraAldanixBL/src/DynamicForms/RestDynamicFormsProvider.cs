using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.DynamicForms;
using System.Net;
using Jalnora.Common.Diagnostics;
using Newtonsoft.Json;
using Jalnora.Common.Helpers;

namespace Jalnora.Aldanix.BL.DynamicForms
{
	/// <summary>
	/// An implementation of IDynamicFormsProvider which communicates with a dynamic forms provider rest
	/// service for retrieving dynamic forms and their elements.
	/// 
	/// This service publishes a couple of methods which receive and return values serialized as JSON.
	/// The following methods are available:
	/// - GetFormHeadersRest: Returns a list of DynamicFormHeader objects.
	/// - GetFormRest: Returns form definitions, receives Guid and Version of form to return form definitions for.
	/// </summary>
	public class RestDynamicFormsProvider : IDynamicFormsProvider
	{
		/// <summary>
		/// Initializes the provider.
		/// </summary>
		public RestDynamicFormsProvider()
		{ }

		#region IDynamicFormsProvider implementation

		/// <summary>
		/// Clients may cache the forms, so a change on the service may not show until the cache is
		/// refreshed.
		/// </summary>
		public bool ClientShouldCacheValues
		{
			get { return true; }
		}

		/// <summary>
		/// Invokes the GetFormHeadersRest method on the dynamic forms provider REST service
		/// to retrieve a list of available dynamic forms.
		/// </summary>
		public IEnumerable<DynamicFormHeader> GetForms(KnowledgeBase kb)
		{
			// The JSON body is an empty object, {}.
			return InvokeRestMethod<List<DynamicFormHeader>>(kb, "GetFormHeadersRest", new Dictionary<string, object>());
		}


		/// <summary>
		/// Invokes the GetFormRest method on the dynamic forms provider REST service
		/// to retrieve a list of dynamic form elements.
		/// </summary>
		public DynamicForm GetForm(KnowledgeBase kb, Guid guid, int version)
		{
			// Serialized as {"guid":"...","version":n}; the service has to accept these exact key
			// names.
			var restArgs = new Dictionary<string, object>
			{
				{ "guid", guid },
				{ "version", version }
			};

			return InvokeRestMethod<DynamicForm>(kb, "GetFormRest", restArgs);
		}

		#endregion

		/// <summary>
		/// Gets the url of the dynamic forms provider REST service from a given knowledge base.
		/// </summary>
		private static string GetProviderUrl(KnowledgeBase kb)
		{
			string url = kb.DesignModel.GetPropertyValue<string>("PWFDynFormsProviderUrl");

			if (string.IsNullOrEmpty(url))
			{
				throw new GxException("Dynamic forms provider base URL not set");
			}

			return url;
		}

		/// <summary>
		/// Invokes a method on the dynamic forms provider REST service, JSON-serializing its arguments.
		/// </summary>
		/// <typeparam name="T">The return type of the invoked method.</typeparam>
		/// <param name="kb">A knowledge base to get the URL of the dynamic forms provider from.</param>
		/// <param name="methodName">The name of the REST method to invoke.</param>
		/// <param name="args">The arguments to pass to the REST method. The JSON serialization is based
		/// on the types of the arguments.</param>
		/// <returns>The return value of the REST method, as a <see cref="T"/>.</returns>
		/// <exception cref="GxException">Throws a GxException if the dynamic forms provider URL 
		/// is not set in the knowledge base.</exception>
		/// <example>
		/// <code>
		/// IDictionary&lt;string, object&gt; args = new Dictionary&lt;string, object&gt;();
		/// args.Add("arg1", argValue1);
		/// args.Add("arg2", argValue2);
		/// InvokeRestMethod&lt;T&gt;(kb, "MyRestMethod", args);
		/// </code>
		/// </example>
		private static T InvokeRestMethod<T>(KnowledgeBase kb, string methodName, IDictionary<string, object> args)
		{
		   
   		    // The arguments dictionary is serialized as a JSON object whose keys are the
   		    // dictionary keys.
   		    string postData=JsonConvert.SerializeObject(args);
			using (WebClient client = new WebClient())
			{
		   		client.Headers.Add("Content-Type", "application/json");
			    // Request and response both use UTF-8, matching the JSON exchanged with the service.
			    byte[] responseArray = client.UploadData(GetProviderUrl(kb) + '/' + methodName, "POST", System.Text.Encoding.UTF8.GetBytes(postData));
				String s=System.Text.Encoding.UTF8.GetString(responseArray);
				// The response has to be a JSON object; the method result is taken from the value
				// of its first property, whatever that property is called.
				var retString = Newtonsoft.Json.Linq.JObject.Parse(s);
				foreach (var p in retString.Properties())
				{
					// The loop returns on its first pass, so only the first property is ever read.
					return JsonConvert.DeserializeObject<T>(p.Value.ToString());
				}
			}
			// Reached only when the response object has no properties; the result is then null for
			// reference types.
			return default(T);
		}
	}
}
