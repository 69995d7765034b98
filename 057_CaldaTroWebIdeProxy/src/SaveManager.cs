using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.WebIdeProxy.Services;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Parser;
using NormeTra.Common;
using NormeTra.Common.Extensions;

namespace CaldaTro.WebIdeProxy
{
	class SaveManager
	{
		// This flag is set on save, to avoid the save of the other document parts.
		internal const string ONLY_HEADER = "ONLY_HEADER_PROP";

		internal static bool Save(KBObject obj)
		{
			bool res = false;

			try
			{
				// obj.KB is read before the null check below, so a null obj throws here and is
				// reported by the generic catch instead of returning false quietly.
				lock (obj.KB) // We must lock the kb to work because we need to assign unique ids to the tables's attributes.
				{
					if (obj != null)
					{
						Mode operation = obj.Mode;

						// Ensure other users
						obj.KB.LoadKBUser();

						// Clears the header-only flag that SaveHeader may have set, so this full
						// save writes every document part.
						obj[ONLY_HEADER] = false;

						// Save document parts
						obj.Save();

						// Version date and revision are only recorded when the web IDE define is
						// off.
						if (!ElderenConfiguration.DEFINE_IDEWEB)
						{
							// Must run after Save so that Timestamp holds the value from this
							// save.
							obj.SetVersionDate(obj.Timestamp);

							// Create revision
							if (ElderenConfiguration.CreateRevisionOnSave)
								CreateRevision(obj, ElderenConfiguration.RevisionComment, operation);
						}

						res = true;
					}
				}
			}
            catch (ValidationException vex)
            {
				// Send the output
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddAll(vex.Output, false);
            }
            catch (Exception ex)
			{
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddErrorLine(ex.Message);
			}

			return res;
		}

		/// <summary>
		/// Same flow as the object overload, with no version date and no revision.
		/// </summary>
		internal static bool Save(KBModel obj)
		{
			bool res = false;

			try
			{
				lock (obj.KB) // We must lock the kb to work because we need to assign unique ids to the tables's attributes.
				{
					if (obj != null)
					{
						Mode operation = obj.Mode;

						// Ensure other users
						obj.KB.LoadKBUser();

						// Save document parts
						obj.Save();

						res = true;
					}
				}
			}
			catch(ValidationException vex)
			{
				// Send the output
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddAll(vex.Output, false);
			}
			catch (Exception ex)
			{
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddErrorLine(ex.Message);
			}

			return res;
		}

		/// <summary>
		/// Same flow as the model overload, applied to settings.
		/// </summary>
		internal static bool Save(KBProperties obj)
		{
			bool res = false;

			try
			{
				lock (obj.KB) // We must lock the kb to work because we need to assign unique ids to the tables's attributes.
				{
					if (obj != null)
					{
						Mode operation = obj.Mode;

						// Ensure other users
						obj.KB.LoadKBUser();

						// Save document parts
						obj.Save();

						res = true;
					}
				}
			}
			catch (ValidationException vex)
			{
				// Send the output
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddAll(vex.Output, false);
			}
			catch (Exception ex)
			{
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddErrorLine(ex.Message);
			}

			return res;
		}


		internal static bool SaveHeader(KBObject obj)
		{
			bool res = false;

			try
			{
				lock (obj.KB)
				{
					if (obj != null)
					{
						// Ensure other users
						obj.KB.LoadKBUser();
						obj.SaveHeader();
						// Don't save other parts. No difference between Insert and Update.
						obj[ONLY_HEADER] = true;
						// Registers the key as inserted in the session's document manager, whether
						// the object is new or already existed.
						SessionService.GetInstance().GetContext().Data.DocumentManager.AddInserted(obj.Key);
						res = true;
					}
				}
			}
            catch (Exception ex)
            {
				IOutputService output = CommonServices.Output;
				if (output != null)
					output.AddErrorLine(ex.Message);
            }

			return res;
		}


		/// <summary>
		/// Records a single commit revision that holds one history action for this object. Failures
		/// are only logged, so the save that called this still counts as successful.
		/// </summary>
		private static void CreateRevision(KBObject obj, string comments, Mode mode)
		{
			try
			{
				KBVersionRevision r = new KBVersionRevision(obj.Model);

				// Get KB User
				r.RevisionUser = obj.KB.LoadKBUser(obj.UserId);

				// Default ClientID (the IDE doesn't have one)
				r.ClientId = Guid.Empty;

				// Default code
				r.Name = String.Empty;

				// Operation: commit
				r.Operation = ServerOperations.CommitOperation;
				r.CommitDate = DateTime.UtcNow;
				r.Comment = comments;

				KBObjectHistory h = new KBObjectHistory();
				h.Key = obj.Key;
				h.Version = obj.VersionId;
				h.Operation = mode;
				r.Actions.Add(h);

				// Save
				r.Save();
			}
            catch (Exception ex)
            {
				ExceptionManager.LogException(ex);
            }
		}


	}
}
