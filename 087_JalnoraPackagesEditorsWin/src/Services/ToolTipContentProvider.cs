/*
 * Answers tooltip requests through IToolTipContentProvider and accepts only objects that implement
 * IDesignControl.
 */
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Form;
namespace Jalnora.Packages.Editors.Win.Services
{
	public class ToolTipContentProvider : IToolTipContentProvider
	{
		/// <summary>
		/// Returns false for null, because an is-test never matches null.
		/// </summary>
		public bool CanProvideToolTipData(object obj)
		{
			return obj is IDesignControl;
		}
		public ToolTipData GetToolTipData(object obj)
		{
			// The as cast yields null both for null input and for objects that are not
			// IDesignControl.
			IDesignControl designControl = obj as IDesignControl;
			if (designControl == null)
				return null;
			return null;
		}
	}
}
