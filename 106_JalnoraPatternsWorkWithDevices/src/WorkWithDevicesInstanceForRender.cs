using Jalnora.Common.Framework.Organization;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
    ///  Represents the instance loaded for rendering purposes. This subclass is created to have a restricted interface
    ///  for template rendering.
    /// </summary>
	internal class WorkWithDevicesInstanceForRender : WorkWithDevicesInstance
    {
    	/// <summary>
    	/// Options stays as given to the constructor; this class does not read it.
    	/// </summary>
    	public GetXmlOptions Options;

    	/// <summary>
    	/// Uses the model-only constructor, so nothing is loaded from a pattern instance and all
    	/// settings start at their defaults.
    	/// </summary>
    	public WorkWithDevicesInstanceForRender(KBModel model, GetXmlOptions options) 
    		: base(model)
    	{
    		this.Options = options;
    	}

	}
}
