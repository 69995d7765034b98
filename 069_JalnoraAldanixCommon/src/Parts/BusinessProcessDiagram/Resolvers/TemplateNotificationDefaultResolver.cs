/*
 * Supplies the default for a notification-template property by reading
 * "PWFDefaultNotificationTemplate". When the bag's owner is a diagram object, the value comes from
 * its design model. When the owner is an activity, it comes from the diagram object reached
 * through the activity's document and part.
 */
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Editors;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	internal class TemplateNotificationDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Empty array returned by GetDependencies, so this default names no properties it depends
		/// on.
		/// </summary>
		private readonly string[] m_Dependencies = new string[0];

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
			{
				object owner = manager.Owner;
				if (owner != null)
				{
					if (owner is BusinessProcessDiagramObject)
					{
						BusinessProcessDiagramObject bpd = owner as BusinessProcessDiagramObject;
						// The value is read from the design model returned by GetDesignModel, not
						// from the diagram object itself.
						Jalnora.Architecture.Common.Objects.KBModel model = bpd.Model.GetDesignModel();
						value = model.GetPropertyValue("PWFDefaultNotificationTemplate");
					}
					else if (owner is Activity)
					{
						Activity activity = owner as Activity;
						BusinessProcessDiagramDocument doc = activity.BusinessProcessDiagramDocument;
						if (doc != null)
						{
							BusinessProcessDiagramPart part = doc.Part;

							if (part != null)
							{
								BusinessProcessDiagramObject bpd = part.KBObject as BusinessProcessDiagramObject;
								if (bpd != null)
								{
									value = bpd.GetPropertyValue("PWFDefaultNotificationTemplate");
								}
							}
						}
					}
				}
			}
			// Returns true even when no branch matched or a link in the chain was null, so callers
			// then receive null as the default.
			return true;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		#endregion
	}

}
