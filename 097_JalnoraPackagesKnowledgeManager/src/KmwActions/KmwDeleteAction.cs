/*
 * Defines the "Delete" KMW action. It creates DeleteAction instances bound to itself and fills
 * their properties from the element's inner XML. When executed, it removes the object whose GUID
 * the action carries from the target model.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common.KMW;
using System;
using System.Xml;

namespace Jalnora.Packages.KnowledgeManager.KmwActions
{
	internal class KmwDeleteAction : KmwAction<DeleteAction>
	{
		public override Guid PackageGuid
		{
			get { return Guid.Empty; }
		}

		public override string Name
		{
			get { return "Delete"; }
		}

		public override DeleteAction CreateAction()
		{
			return new DeleteAction(this);
		}

		/// <summary>
		/// Deletes the target object with that GUID; an object missing from the target model
		/// is skipped.
		/// </summary>
		public override void Execute(IKnowledgeManagerImport import, KBModel targetModel, DeleteAction action)
		{
			KBObject obj = targetModel.Objects.Get(action.Guid);
			if (obj != null)
				obj.Delete();
		}
		public override void ReadFromXml(System.Xml.XmlReader reader, DeleteAction action)
		{
			XmlDocument xml = new XmlDocument();
			// ReadInnerXml consumes the current element and returns only its content, which must
			// have a single root element or LoadXml throws.
			xml.LoadXml(reader.ReadInnerXml());
			OutputMessages messages = new OutputMessages();
			Properties.Read(action, xml, messages);
		}
	}
}
