/*
 * Abstract editor container that hosts a fragment editor supplied by a subclass. The fragment is
 * loaded from the element at a fixed XPath in the pattern part. Initialize builds and loads the
 * inner editor, then registers this view with a VirtualCommandManager. That manager is created
 * lazily and stored as a property on the document object, so every view of the same object shares
 * it. Commands and command states go through the manager whenever a command target exists. Release
 * unregisters the view and then disposes it.
 */
using System;
using System.Windows.Forms;

using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using Jalnora.Common.Location;
using Jalnora.Common.Framework.Commands;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.UserSettings;

using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Patterns.WorkWithDevices.Objects;

using Jalnora.FrameworkDE;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	public abstract class PatternFragmentEditor : BaseEditorContainerFixed
	{
		protected IPatternFragmentLoader m_Editor = null;
		#region Attributes
		/// <summary>
		/// XPath, relative to the pattern part, of the element this editor loads.
		/// </summary>
		private string m_xpathElement = "";
		#endregion

		/// <summary>
		/// One factory per editor instance; it is passed to Load for the fragment.
		/// </summary>
		private IPatternElementFactory s_Factory = new PatternElementFactory(new InstanceEditorHelper(null));

		private bool m_ReadOnly = false;

		public PatternFragmentEditor(string xpath)
		{
			this.m_xpathElement = xpath;
		}

		public override bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			// The value is pushed to the shared manager only once the document object exists.
			// Before that it is kept here and applied when GetCommandManager creates the manager.
			set
			{
				m_ReadOnly = value;
				if (Document != null && Document.Object != null)
				{
					GetCommandManager().ReadOnly = value;
				}
			}
		}


		/// <summary>
		/// The order matters: the inner editor must exist before the view is registered, and both
		/// need Document to be set already.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			InitializeEditor();
			RegisterWithController();
		}

		/// <summary>
		/// Unregisters before disposing, so the shared manager never keeps a disposed view.
		/// </summary>
		public override void Release()
		{
			UnRegisterWithController();

			this.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				// The inner editor is disposed only if it implements IDisposable, but the
				// reference is always cleared.
				if ((m_Editor != null) && (m_Editor is IDisposable))
				{
					((IDisposable)m_Editor).Dispose();
				}
				m_Editor = null;
			}
		}

		public abstract IPatternFragmentLoader CreateEditor();

		public virtual IEditorWithState GetView()
		{
			return m_Editor as IEditorWithState;
		}

		#region	Initialization
		protected virtual void InitializeEditor()
		{
			// Requires Document.Object to be an SDPanel, because its pattern part is used to find
			// the element to load.
			SDPanel sdPanel = Document.Object as SDPanel;

			m_Editor = CreateEditor();
			// OnStartLoading and OnEndLoading bracket the load, including the control setup in
			// between.
			m_Editor.OnStartLoading();
            m_Editor.Load(((PatternBasePart)(sdPanel.PatternPart.Pattern.PatternPart)).SelectSingleElement(m_xpathElement), s_Factory);
			Control controlEditor = m_Editor as Control;
			// An inner editor that is not a Control is loaded but never shown or registered as an
			// inner editor.
			if (controlEditor != null)
			{
				controlEditor.Dock = DockStyle.Fill;
				Controls.Add(controlEditor);
				RegisterInnerEditor(controlEditor);
			}

			m_Editor.OnEndLoading();
		}

		protected override Control ActiveEditor
		{
			get { return m_Editor as Control; }
		}
		#endregion

		/// <summary>
		/// Looks up the manager under the "VirtualCommandManager" property; if there is none, it
		/// creates one with the current read-only flag and the pattern instance, and stores it, so
		/// later calls and other views get the same object.
		/// </summary>
		protected VirtualCommandManager GetCommandManager()
		{
			/*es una estructura que mantengo para saber que cambio se hizo, el metodo que lo obtiene de la estructura 
			 *del patron es de esa forma porque esta en el otro pkg.
			 *hay comands de tipo virtual editor que son caso especiales, para manejar los cut y paste porque te guarda todo en un xml 
			 *asi que necesitaba saber cuando cambio algo o yo sabia que era una componente virtual entonces actuaba, asi no es necesario apretar el oki */
			VirtualCommandManager controller = Document.Object.GetPropertyValue("VirtualCommandManager") as VirtualCommandManager;
			if (controller == null)
			{
                controller = new VirtualCommandManager();
                controller.ReadOnly = m_ReadOnly;
                controller.Initialize(((IPatternObject)Document.Object).GetPatternInstanceEx());
                Document.Object.SetPropertyValue("VirtualCommandManager", controller);
			}
			return controller;
		}
		private void RegisterWithController()
		{
			GetCommandManager().AddView(this);
		}
		private void UnRegisterWithController()
		{
			GetCommandManager().RemoveView(this);
		}
		#region ICommandHandler
		/// <summary>
		/// With a command target, the shared manager handles the command; otherwise the base
		/// container does.
		/// </summary>
		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			Jalnora.Common.Framework.Commands.ICommandTarget target = GetCommandTarget();
			if (target != null)
			{
				return GetCommandManager().Exec(target, cmdKey, commandData);
			}

			return base.Exec(cmdKey, commandData);
		}

		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			Jalnora.Common.Framework.Commands.ICommandTarget target = GetCommandTarget();
			if (target != null)
			{
				return GetCommandManager().QueryState(target, cmdKey, commandData, ref status);
			}
			return base.QueryState(cmdKey, commandData, ref status);
		}
		#endregion

		/// <summary>
		/// A validation position is unwrapped to its InnerPosition before being passed to the base;
		/// any other position is passed through unchanged.
		/// </summary>
		public override Jalnora.Common.Location.IPosition CurrentPosition
		{
			set
			{
				Jalnora.Packages.Patterns.Objects.PatternElementValidatePosition position = value as Jalnora.Packages.Patterns.Objects.PatternElementValidatePosition;
				if (position != null)
				{
					base.CurrentPosition = position.InnerPosition;
				}
				else
				{
					base.CurrentPosition = value;
				}
			}
		}
	}
}
