/*
 * Gives default images for buttons and row actions. Each subclass pairs an image name with a model
 * property name, and the shared GetDefaultValue decides which of the two to use. When the bag
 * belongs to a design KBModel, the named Image object in that model becomes the default. Any other
 * model, or the model found through PropertyContextHelper for non-model owners, is mapped to its
 * design model, and the design model's property becomes the default. Bags that are not
 * PropertyManager instances get no default.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;

using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public abstract class ButtonBitmapDefaultResolver : IDefaultResolver
	{
        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			bool result = false;
            value = null;

			var pm = properties as PropertyManager;
			// A bag that is not a PropertyManager returns false with a null value.
			if(pm != null)
			{
				KBModel model = pm.PropertiesObject as KBModel;
				if (model != null)
				{
					// Only a design-type model looks up the Image object itself; other model types
					// fall through to the design-model property below.
					if (model.Type == ModelType.Design)
					{
						KBObject image = Image.Get(model, ButtonImage);
						if (image != null)
						{
							value = new LocalizableImageReference(image.Key);
							return true;
						}
						// A design model whose image is missing gets no default: clearing model
						// skips the property lookup, so the method returns false.
						model = null;
					}
				}
				else
				{
					// For owners that are not models, the model comes from the property context
					// instead.
					model = PropertyContextHelper.GetModel(properties);
				}

				if (model != null)
				{
                    // Non-design models are redirected to their design model, so the property is
                    // always read from a model of type Design. If there is no such model, the
                    // result stays false.
                    model = model.GetDesignModel();                
					if (model != null && model.Type == ModelType.Design)
					{
						value = model.GetPropertyValue(PropertyName);
						result = true;
					}
				}
			}
            return result;
		}

        public string[] GetDependencies()
        {
            return null;
        }

		#endregion

		/// <summary>
		/// The name of the Image object that is looked up in a design model.
		/// </summary>
		protected abstract string ButtonImage
		{
			get;
		}
		/// <summary>
		/// The name of the model property that is read from the design model when the image path
		/// does not apply.
		/// </summary>
		protected abstract string PropertyName
		{
			get;
		}
	}

	/// <summary>
	/// Example pairing: the "AddButton" image for design models, and the ADD_BUTTON property of the
	/// design model otherwise. The subclasses below follow the same pattern.
	/// </summary>
	public class AddButtonBitmapDefaultResolver : ButtonBitmapDefaultResolver
	{
      	const string ADDBUTTONIMAGE = "AddButton";

		protected override string ButtonImage
		{
			get { return ADDBUTTONIMAGE; }
		}

		protected override string PropertyName
		{
			get { return "ADD_BUTTON"; }
		}
	}

	public class UpdateButtonBitmapDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string UPDBUTTONIMAGE = "UpdateButton";

		protected override string ButtonImage
		{
			get { return UPDBUTTONIMAGE; }
		}

		protected override string PropertyName
		{
			get { return "UPD_BUTTON"; }
		}

	}

	public class ConfirmButtonBitmapDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string CNFBUTTONIMAGE = "ConfirmButton";

		protected override string ButtonImage
		{
			get { return CNFBUTTONIMAGE; }
		}

		protected override string PropertyName
		{
			get { return "CNF_BUTTON"; }
		}
	}

	public class DeleteButtonBitmapDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string DLTBUTTONIMAGE = "DeleteButton";

		protected override string ButtonImage
		{
			get { return DLTBUTTONIMAGE; }
		}

		protected override string PropertyName
		{
			get { return "DLT_BUTTON"; }
		}

	}

	public class DeleteRowImageDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string DELETEROWIMAGE = "DeleteRow";

		protected override string ButtonImage
		{
			get { return DELETEROWIMAGE; }
		}

		protected override string PropertyName
		{
			get { return "DELETE_ROW_IMAGE"; }
		}

	}

	public class UndeleteRowImageDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string UNDELETEROW = "UndeleteRow";

		protected override string ButtonImage
		{
			get { return UNDELETEROW; }
		}

		protected override string PropertyName
		{
			get { return "UNDELETE_ROW_IMAGE"; }
		}
	}

	public class DatepickerImageDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string CALENDAR = "Calendar";

		protected override string ButtonImage
		{
			get { return CALENDAR; }
		}

		protected override string PropertyName
		{
			get { return "DATEPICKER_IMAGE"; }
		}
	}

	public class PromptImageDefaultResolver : ButtonBitmapDefaultResolver
	{
		const string PROMPT = "prompt";

		protected override string ButtonImage
		{
			get { return PROMPT; }
		}

		protected override string PropertyName
		{
			get { return "PROMPT_IMAGE"; }
		}

	}

}
