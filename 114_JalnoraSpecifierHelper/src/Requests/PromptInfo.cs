/*
 * Resolves prompt objects for Prolog requests by model number and short object class.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Specifier.Helper.Prompts;

namespace Jalnora.Specifier.Helper.Requests
{
	public static class PromptInfo
	{
		public static int i_prompt_id(int modelId, int objClass, string objName)
		{
			QualifiedName name = KBObjectHelper.GetQualifiedNameFromProlog(objName);

			KBObject prompt = Interop.GetPrompt(modelId, objClass, name);
			// The sign carries the prompt kind: 0 means no prompt, a user prompt with id 42
			// returns -42, and any other prompt returns 42.
			return (prompt == null) ? 0 :
				(prompt.GetPropertyValue<bool>("IsUserPrompt") ? -prompt.Id : prompt.Id);
		}

		public static string i_prompt_name(int modelId, int objClass, int tableId, string parmSizeStr)
		{
			KBModel model = Interop.SafeGetModel(modelId).GetDesignModel();

			System.Guid promptType = CaldaTro.Common.ObjClass.FromShortObjClass(objClass);
			string promptName = CaldaTro.Common.Helpers.PromptHelper.GetName(model, promptType, tableId, parmSizeStr);
			KBObject prompt = Interop.GetPrompt(modelId, objClass, new QualifiedName(promptName));
			if (prompt != null)
				return KBObjectHelper.SignificantQualifiedName(prompt);

			// if not found (possible left-over with a new customization) - return a name for a new prompt:
			int udmTableId = CaldaTro.Common.Services.CalroRaServices.Tables.GetUdmTableId(model, tableId);
			CaldaTro.Common.Objects.Table table = CaldaTro.Common.Objects.Table.Get(model, udmTableId);
			// The new prompt's parent is taken from the table, and the object serves only to
			// compute its qualified name; nothing here saves it.
			KBObject newPrompt = KBObject.Create(model, promptType);
			newPrompt.Name = promptName;
			newPrompt.Parent = PromptGenerator.GetPromptParent(table);
			return KBObjectHelper.SignificantQualifiedName(newPrompt);
		}
	}
}
