/*
 * Converts an older knowledge base in place as an MSBuild task. Connection settings are forwarded
 * into a single KBConnectionInfo that is passed to KnowledgeBase.Convert, and Execute fails if the
 * knowledge base needs no conversion.
 */
using System;
using System.Text;
using System.IO;

using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Mappers;
using Jalnora.MsBuild.Common;
using Jalnora.Udm.Layers.Common;

namespace Elderen.MsBuild.Tasks
{
	public class ConvertKnowledgeBase : JalnoraTask
	{
		KBConnectionInfo m_connectionInfo = new KBConnectionInfo();

		public string Password
		{
			get { return m_connectionInfo.Password; }
			set { m_connectionInfo.Password = value; }
		}

		public string UserId
		{
			get { return m_connectionInfo.UserId; }
			set { m_connectionInfo.UserId = value; }
		}

		public bool IntegratedSecurity
		{
			get { return m_connectionInfo.IntegratedSecurity; }
			set { m_connectionInfo.IntegratedSecurity = value; }
		}

		public bool CreateDbInKbFolder
		{
			get { return m_connectionInfo.CreateDbInKbFolder; }
			set { m_connectionInfo.CreateDbInKbFolder = value; }
		}

		public string ServerInstance
		{
			get { return m_connectionInfo.ServerInstance; }
			set { m_connectionInfo.ServerInstance = value; }
		}

		public string DBName
		{
			get { return m_connectionInfo.DBName; }
			set { m_connectionInfo.DBName = value; }
		}

		[Required]
		public string Directory
		{
			get { return m_connectionInfo.Directory; }
			set 
			{
				// The resolved directory is also used as the location, so both always hold the
				// same path after this setter runs.
				m_connectionInfo.Directory = ResolveFilePath(value);
				m_connectionInfo.Location = m_connectionInfo.Directory;
			}
		}

		public override bool Execute()
		{
			bool result = true;
			OutputSubscribe();
			try
			{
				SourceKBVersion dbVersion;
				CommonServices.Output.StartSection("Convert Knowledge Base Task", Resources.Messages.ConvertKnowledgeBaseTask);
				// NeedConversion reports the source version, and Convert needs it to know which
				// conversion to run.
				if (KnowledgeBase.NeedConversion(Directory, out dbVersion))
				{
						result = KnowledgeBase.Convert(dbVersion, m_connectionInfo);
				}
				else
				{
					// Having nothing to convert is reported as an error through the catch, so the
					// task then returns false.
					throw new Exception(Resources.Messages.KnowledgeBasenoconversionneeded);
				}
			}
			catch (Exception ex) 
			{
				CommonServices.Output.AddErrorLine(ex.Message);
				result = false;
			}
			finally
			{
				CommonServices.Output.EndSection("Convert Knowledge Base Task", Resources.Messages.ConvertKnowledgeBaseTask, result);
				OutputUnsubscribe();
			}
			return result;
		}
	}
}
