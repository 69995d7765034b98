/*
 * Base for a widget that shows information about a model: subclasses build the control for a given
 * KBModel and supply the command target for it. Name defaults to "Default", and Description stays
 * null until it is set.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.CommandManager;
using Jalnora.Architecture.UI.Framework.Commands;


namespace Jalnora.Architecture.UI.Framework.Packages
{
	public abstract class VisualInformationWidget
	{
		string m_Name = "Default";
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		private string m_Description;
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		/// <summary>
		/// Called with the model to show; each call returns a control from the subclass.
		/// </summary>
		public abstract Control CreateWidget(KBModel model);

		public abstract ICommandTarget GetCommandTarget();
	}
}
