using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Common.Parts.Form.DOM
{
	/// <summary>
	/// The forms of a Win form part by form class id.
	/// </summary>
	public class FormDefinitionDictionary : Dictionary<int, FormDefinition>
	{
		readonly Jalnora.Common.StackedFlag m_SupressFormRead = new Jalnora.Common.StackedFlag();

		/// <summary>
		/// Locked while the part's forms are being replaced, so they are not read in between.
		/// </summary>
		internal Jalnora.Common.StackedFlag SupressFormRead
		{
			get { return m_SupressFormRead; }
		}

		/// <summary>
		/// Calculates every form that is still the default one and whose default has not been
		/// calculated yet; forms the user changed are left alone.
		/// </summary>
		public void CheckDefault()
		{
			foreach (FormDefinition definition in Values.Where(d => d != null && d.IsDefault).ToList())
				definition.ApplyDefault(true);
		}

		/// <summary>
		/// Marks every form as saved.
		/// </summary>
		internal void AfterSavePart()
		{
			foreach (FormDefinition definition in Values)
			{
				if (definition != null)
					definition.AfterSavePart();
			}
		}
	}
}
