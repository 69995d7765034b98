/*
 * An SD control that is not a user control needs a CT_GXTXVAL_type value with at least one Data
 * entry; user controls and non-SD controls always pass.
 */
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Enums;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Resolvers
{
	public  class ControlValuesValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			bool isUserControl = propertyBag.GetPropertyValue<bool>("IsUserControl");
			if (isUserControl)
				return true;
		
			bool isSDControl = propertyBag.GetPropertyValue<bool>("idIsSDControl");
			if (!isSDControl)
				return true;

			KBModel model = ConverterHelper.GetModelFromObject(propertyBag);

			if (value == null ||
				!(value is CaldaTro.Common.CustomTypes.CT_GXTXVAL_type) ||
				((CaldaTro.Common.CustomTypes.CT_GXTXVAL_type)value).Data.Count == 0)
			{
                // A missing or empty value is still accepted while the knowledge manager is
                // available and reports the model's KB as importing; the short-circuit avoids
                // touching KnowledgeManager when unavailable.
                if (!BLServices.IsKnowledgeManagerAvailable || !BLServices.KnowledgeManager.GetIsImporting(model.KB))
                    return false;   
			}
			return true;
		}
		
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
