/*
 * Describes where an export came from: the knowledge-base GUID, the user name, the KB location as
 * a UNC path, and the chain of versions leading to the model's version, all exposed as KMW
 * elements. The model-based constructors fill all of these; the parameterless one sets only an
 * empty version list.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Identity;
using Jalnora.Common.Helpers.IO;


namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "Source")]
	public class ExportSource
	{
		private List<SourceVersion> m_VersionPath;
		private Guid m_kbGuid;
		private string m_username;
		private string m_UNCPath;

		public ExportSource()
		{
			m_VersionPath = new List<SourceVersion>();
		}
		
		// Para usar el usuario de Windows
		public ExportSource(KBModel model)
			: this(model, IdentityHelper.CurrentUser)
		{
		}
		
		// Para usar el de GX
		public ExportSource(KBModel model, string username)
			: this()
		{
			Username = username;
			KBGuid = model.KB.Properties.Guid;
			UNCPath = ShareCollection.PathToUnc(model.KB.Location);
			// Climbs from the model's version through each Parent to the root, then reverses the
			// list so the root comes first; e.g. root R, child C and model version G give [R, C,
			// G].
			for (KBVersion version = model.KBVersion; version != null; version = version.Parent)
			{
				SourceVersion sourceVersion = new SourceVersion();
				sourceVersion.Name = version.Name;
				sourceVersion.Guid = version.Guid;
				m_VersionPath.Add(sourceVersion);
			}
			m_VersionPath.Reverse();
		}

		[KmwElement(Name = "kb")]
		public Guid KBGuid
		{
			get { return m_kbGuid; }
			set { m_kbGuid = value; }
		}
		[KmwElement(Name = "username")]
		public string Username
		{
			get { return m_username; }
			set { m_username = value; }
		}
		[KmwElement(Name = "UNCPath")]
		public string UNCPath
		{
			get { return m_UNCPath; }
			set { m_UNCPath = value; }
		}

		[KmwCollection(UseRoot=false)]
		public List<SourceVersion> VersionPath
		{
			get { return m_VersionPath; }
			set { m_VersionPath = value; }
		}
	}
}
