using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Forms;
using Jalnora.Architecture.Language.Configuration;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Architecture.Common.Helpers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Jalnora.Udm.Layers.Common;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Source of knowledge base templates, grouped by category.
	/// </summary>
	public interface INewKBProvider
	{
		/// <summary>
		/// Obtiene las categorías de KB ofrecidas por este proveedor
		/// </summary>
		IEnumerable<NewKBCategory> GetCategories();

		/// <summary>
		/// Obtiene las KB que se pueden crear en una determinada categoría
		/// </summary>
		IEnumerable<INewKBItem> NewKBItemsByCategory(NewKBCategory category);

		/// <summary>
		/// Genera una KB
		/// </summary>
		void CreateKnowledgeBase(KBConnectionInfo info, INewKBItem item);

		/// <summary>
		/// Raised when the provider's item list changes, so the dialog can refresh it.
		/// </summary>
		event EventHandler<NewKBDialogItemsListModifiedEventArgs> NewKBItemsCollectionChanged;
	}
}
