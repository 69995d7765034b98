/*
 * Declares the create-KB dialog service: Do takes options and a list of action strings and returns
 * CreateKBData, CompleteDialog takes the same inputs with no result, and AddNewKBProvider
 * registers an INewKBProvider.
 */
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
	public interface ICreateKBDialogService
	{
		CreateKBData Do(CreateKBOptions options, List<string> actions);
		void CompleteDialog(CreateKBOptions options, List<string> actions);
		void AddNewKBProvider(INewKBProvider provider);
	}
}
