using System;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// This class holds the status of the actual KB and provides event data that was additionaly used while opening a KB.
	/// </summary>
	public class OpeningKBEventArgs : EventArgs
	{
		private bool m_Cancel;

		private int m_KBVersion;
		private int m_NeededVersion;
		
		private int m_CurrentGxVersionId;
		private string m_CurrentGxVersionName;
		private string m_CurrentGxBuild;

		private KBInformationProperties m_KbInfoProp;
		private KBOpenStatus m_Status;

		public OpeningKBEventArgs(BeforeOpenKBEventArgs args,
															int currentGxVersionId, string currentGxVersionName, string currentGxBuild, KBInformationProperties kbInfoProp)
		{
			m_KBVersion = args.KBVersion;
			m_NeededVersion = args.NeededVersion;
			m_Cancel = args.Cancel;

			m_CurrentGxVersionId = currentGxVersionId;
			m_CurrentGxVersionName = currentGxVersionName;
			m_CurrentGxBuild = currentGxBuild;

			m_KbInfoProp = kbInfoProp;

			m_Status = KBOpenStatus.Normal;
			// A schema mismatch takes priority. Product-version checks run only when the KB and
			// needed versions are equal.
			if (args.KBVersion < args.NeededVersion)
				m_Status = KBOpenStatus.ReorganizationNeeded;
			else if (args.KBVersion > args.NeededVersion)
				m_Status = KBOpenStatus.UnknownSchema;
			else
			{
				// With no recorded last version (0), the status stays Normal.
				if (m_KbInfoProp.LastOpenGXVersionID > 0)
				{
					if (m_KbInfoProp.LastOpenGXVersionID < m_CurrentGxVersionId)
						m_Status = KBOpenStatus.NewGXVersion;
					else if (m_KbInfoProp.LastOpenGXVersionID > m_CurrentGxVersionId)
						m_Status = KBOpenStatus.OldGXVersion;
				}
			}
		}

		#region Public Properties
		
		/// <summary>
		/// Get/Set to cancel de KB opening.
		/// </summary>
		public bool Cancel
		{
			get { return m_Cancel; }
			set { m_Cancel = value; }
		}

		
		/// <summary>
		/// Read-Only of the current KB version to open.
		/// </summary>
		public int KBVersion
		{
			get { return m_KBVersion; }
		}

		/// <summary>
		/// Read-Only of the needed KB version to open.
		/// </summary>
		public int NeededVersion
		{
			get { return m_NeededVersion; }
		}
		
		/// <summary>
		/// Read-Only of the actual GX_VERSION identifier.
		/// </summary>
		public int CurrentGXVersionID
		{
			get { return m_CurrentGxVersionId; }
		}
		
		/// <summary>
		/// Read-Only of the actual GX_VERSION name.
		/// </summary>
		public string CurrentGXVersionName
		{
			get { return m_CurrentGxVersionName; }
		}

		/// <summary>
		/// Read-Only of the actual GX Build.
		/// </summary>
		public string CurrentGxBuild
		{
			get { return m_CurrentGxBuild; }
		}

		/// <summary>
		/// Read-Only of the actual KB properties object that was opened.
		/// </summary>
		/// <remarks>This object is used to internally control all the relationship between KB and GX versions</remarks>
		/// <seealso cref="KBInformationProperties"/>
		public KBInformationProperties Properties
		{
			get { return m_KbInfoProp; }
		}
	
		/// <summary>
		/// Read-Only of the KB opening status.
		/// </summary>
		/// <seealso cref="KBOpenStatus"/>
		public KBOpenStatus Status
		{
			get { return m_Status; }
		} 
		#endregion

		#region Compose Message

		private string GetVersionName(string versionName, string build)
		{
			// An empty build prints just the name. Otherwise the build is shown in parentheses, as
			// in "X (123)".
			if (string.IsNullOrEmpty(build))
				return versionName;

			return string.Format("{0} ({1})", versionName, build);
		}

		private string CurrentVersionName
		{
			get
			{
				return GetVersionName(m_CurrentGxVersionName, m_CurrentGxBuild);
			}
		}

		private string LastOpenVersionName
		{
			get
			{
				return GetVersionName(m_KbInfoProp.LastOpenGXVersionName, m_KbInfoProp.LastOpenGXBuild);
			}
		}

		#endregion
		/// <summary>
		/// Get a message to informe the user about the KB opening Status.
		/// </summary>
		public string Message
		{
			get
			{
				switch (m_Status)
				{
					case KBOpenStatus.ReorganizationNeeded:
						return Messages.OpenKBReorganizationNeeded;
					case KBOpenStatus.UnknownSchema:
						// The unknown-schema message names the last version that opened the KB,
						// since that version probably wrote the newer schema.
						return Messages.FormatOpenKBUnknownSchema(LastOpenVersionName);
					case KBOpenStatus.OldGXVersion:
						return Messages.FormatOpenKBOldGXVersion(LastOpenVersionName);
					case KBOpenStatus.NewGXVersion:
						return Messages.FormatOpenKBNewGxVersion(CurrentVersionName);
				}

				// Normal status has no message.
				return string.Empty;
			}
		}
	}
}
