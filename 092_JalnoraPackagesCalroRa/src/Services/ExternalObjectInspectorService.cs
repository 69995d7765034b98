/*
 * Finds object inspectors by loading every DLL in a folder and creating the types named by each
 * assembly's InspectorAttribute entries. The instances pile up in one list exposed through
 * Inspectors, so loading the same folder twice adds a second set. A folder that does not exist is
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Jalnora.Common.Services;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;
using Jalnora.Common.Exceptions;

namespace Jalnora.Packages.CalroRa.Services
{
	public class ExternalObjectInspectorService : AbstractService, IExternalObjectInspectorService
	{
        private readonly IList<IExternalObjectInspector> m_Inspectors = new List<IExternalObjectInspector>();

		public override Guid Id
		{			
			get { return CalroRaServicesGuid.SExternalObjectInspectorService; }
		}

		public void LoadFrom(string inspectorsDirectory)
		{
			if (Directory.Exists(inspectorsDirectory))
			{
				// One try covers the whole loop: the first assembly or constructor that fails is
				// logged and stops the remaining files, while inspectors already added stay.
				try
				{
					string[] inspectorAssemblies = Directory.GetFiles(inspectorsDirectory, "*.dll");
					foreach (string inspectorAssemblyName in inspectorAssemblies)
					{
						Assembly inspectorAssembly = Assembly.LoadFile(inspectorAssemblyName);
						foreach (InspectorAttribute attr in inspectorAssembly.GetCustomAttributes(typeof(InspectorAttribute), false))
						{
							// A type that does not implement IExternalObjectInspector yields null
							// here and is skipped without a log entry.
							IExternalObjectInspector inspector = Activator.CreateInstance(attr.InspectorClassType) as IExternalObjectInspector;
							if (inspector != null)
							{
								m_Inspectors.Add(inspector);
							}
						}
					}
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(new Exception("Error loading inspectors", ex));
				}
			}
		}

		/// <summary>
		/// Returns the live list, not a copy.
		/// </summary>
		public System.Collections.Generic.ICollection<IExternalObjectInspector> Inspectors
		{
			get { return m_Inspectors; }
		}
	}
}
