/*
 * Gives the engine one shared loader, created on first access to Instance, that forwards knowledge
 * base queries to the IGXKnowledgeBaseInterop the host assigns. InteropClass must be set before
 * any call other than OpenKB, CloseKB and the setters, because the rest call it directly. Name and
 * numeric lengths can be overridden: a setter stores a value, and the matching getter returns it
 * when positive and otherwise asks the interop class.
 */
using System;

namespace Jalnora.ReverseEngineering.Core.GX.Rocha
{
	/// <summary>
	/// The engine's knowledge base loader: it hands each call to the interop class that the host
	/// sets (the IDE's reverse engineering package sets one that reads and imports into the open
	/// knowledge base). Without an interop class no knowledge base can be opened: OpenKB reports
	/// the error to the engine.
	/// </summary>
	public class GXKnowledgeBaseLoaderRocha : IGXKnowledgeBaseLoader
	{
		private static GXKnowledgeBaseLoaderRocha instance;

		private IGXKnowledgeBaseInterop interopClass;
		private string kbPath;
		private int objectNameLength;
		private int tableNameLength;
		private int attributeNameLength;
		private int maxNumericLength;

		private GXKnowledgeBaseLoaderRocha()
		{
		}

		public static GXKnowledgeBaseLoaderRocha Instance
		{
			get
			{
				if (instance == null)
					instance = new GXKnowledgeBaseLoaderRocha();
				return instance;
			}
		}

		public IGXKnowledgeBaseInterop InteropClass
		{
			get { return interopClass; }
			set { interopClass = value; }
		}

		public void OpenKB(string kbPath)
		{
			this.kbPath = kbPath;
			// The path is stored before the check, so it is kept even when the error is reported.
			if (interopClass == null)
				DVGSystemClass.Instance.HandleError("The knowledge base " + kbPath + " can be opened only from the IDE's reverse engineering package", new InvalidOperationException("No knowledge base interop class is set"));
		}

		public void CloseKB()
		{
			kbPath = null;
		}

		public void Consolidate(string xpzPath, bool doBackup, bool datastoreOverride, string datastore)
		{
			// The datastore arguments are accepted but not passed to the interop class.
			interopClass.Consolidate(xpzPath, doBackup);
		}

		public void Consolidate(string xpzPath, int attNameLen, int tblNameLen, int objNameLen, bool doBackup, bool datastoreOverride, string datastore)
		{
			// These overrides stay set after the call, so later length getters keep returning
			// them.
			SetKBAttributeNameLength(attNameLen);
			SetKBTableNameLength(tblNameLen);
			SetKBObjectNameLength(objNameLen);
			Consolidate(xpzPath, doBackup, datastoreOverride, datastore);
		}

		public bool IsKBEmpty()
		{
			return interopClass.IsKBEmpty();
		}

		public bool IsTrialVersion()
		{
			return interopClass.IsTrialVersion();
		}

		public void SetKBObjectNameLength(int newLength)
		{
			objectNameLength = newLength;
		}

		public int GetKBObjectNameLength()
		{
			// Example: after SetKBObjectNameLength(30) this returns 30; after setting 0 or a
			// negative value it returns the interop class's length again.
			return objectNameLength > 0 ? objectNameLength : interopClass.GetKBObjectNameLength();
		}

		public void SetKBTableNameLength(int newLength)
		{
			tableNameLength = newLength;
		}

		public int GetKBTableNameLength()
		{
			return tableNameLength > 0 ? tableNameLength : interopClass.GetKBTableNameLength();
		}

		public void SetKBAttributeNameLength(int newLength)
		{
			attributeNameLength = newLength;
		}

		public int GetKBAttributeNameLength()
		{
			return attributeNameLength > 0 ? attributeNameLength : interopClass.GetKBAttributeNameLength();
		}

		public void SetKBMaxNumericLength(int newMax)
		{
			maxNumericLength = newMax;
		}

		public int GetKBMaxNumericLength()
		{
			return maxNumericLength > 0 ? maxNumericLength : interopClass.GetKBMaxNumericLength();
		}

		public bool KBHasAsianCodepage()
		{
			return interopClass.KBHasAsianCodepage();
		}

		public void LoadKBInformation()
		{
			interopClass.LoadKBInformation();
		}
	}
}
