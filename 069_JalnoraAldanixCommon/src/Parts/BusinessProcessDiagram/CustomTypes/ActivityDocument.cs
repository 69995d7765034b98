/*
 * Document reference for an activity that carries eight boolean flags, an enabled and a required
 * flag for each of read, create, update and delete. Each flag is stored in the inherited property
 * bag under its own key. Its property definitions come from the loader type named in the
 * attribute.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
	[ObjectPropertyDefinition("ActivityDocument", DefinitionLoader = "CaldaTro.Resolvers.ActivityDocumentDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class ActivityDocument : DocumentReference
	{
		/// <summary>
		/// Each Enabled/Required pair is stored independently; nothing here forces Required to
		/// imply Enabled.
		/// </summary>
		public bool ReadEnabled
		{
			get { return GetPropertyValue<bool>("PWFDocReadEnabled"); }
			set { SetPropertyValue("PWFDocReadEnabled", value); }
		}

		public bool ReadRequired
		{
			get { return GetPropertyValue<bool>("PWFDocReadRequired"); }
			set { SetPropertyValue("PWFDocReadRequired", value); }
		}

		public bool CreateEnabled
		{
			get { return GetPropertyValue<bool>("PWFDocCreateEnabled"); }
			set { SetPropertyValue("PWFDocCreateEnabled", value); }
		}

		public bool CreateRequired
		{
			get { return GetPropertyValue<bool>("PWFDocCreateRequired"); }
			set { SetPropertyValue("PWFDocCreateRequired", value); }
		}

		public bool UpdateEnabled
		{
			get { return GetPropertyValue<bool>("PWFDocUpdateEnabled"); }
			set { SetPropertyValue("PWFDocUpdateEnabled", value); }
		}

		public bool UpdateRequired
		{
			get { return GetPropertyValue<bool>("PWFDocUpdateRequired"); }
			set { SetPropertyValue("PWFDocUpdateRequired", value); }
		}

		public bool DeleteEnabled
		{
			get { return GetPropertyValue<bool>("PWFDocDeleteEnabled"); }
			set { SetPropertyValue("PWFDocDeleteEnabled", value); }
		}

		public bool DeleteRequired
		{
			get { return GetPropertyValue<bool>("PWFDocDeleteRequired"); }
			set { SetPropertyValue("PWFDocDeleteRequired", value); }
		}
	}
}
