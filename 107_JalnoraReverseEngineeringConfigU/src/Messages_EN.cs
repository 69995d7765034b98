/*
 * Supplies the English table, keyed by short codes, that Messages.GetInstance installs for ENGLISH
 * and also for any unrecognized language value. Entries with {n} placeholders are templates that
 * Messages.Get fills through String.Format, so a caller must pass at least n+1 arguments or
 * String.Format throws a FormatException. Entries without placeholders come back unchanged.
 */
namespace Jalnora.ReverseEngineering.Config.Util.Resources
{
	internal class Messages_EN : Messages
	{
		protected override void LoadMessages()
		{
			// Add throws on an existing key, so clearing first lets LoadMessages run again on the
			// same object without failing. StringDictionary also stores keys case-insensitively,
			// so two codes differing only in case would collide.
			messages.Clear();
			//------------------------------------------------------ wait window
			messages.Add("msgldasmbs", "Loading Assemblies...");
			messages.Add("msgregok", "Registration Successful");
			messages.Add("msgstrtwzd", "Starting Wizard...");
			messages.Add("msgopconn", "Opening connection...");
			messages.Add("msgrddbinf", "Reading database information...");
			messages.Add("msgclconn", "Closing connection...");
			messages.Add("msgwrmdata", "Writing Metadata...");
			messages.Add("msganaobjs", "Analyzing Objects Information...");
			// With one argument, Get("msganaobj", new object[] {"Tables"}) returns "Analyzing
			// Tables..."; with none, the raw text including the braces comes back.
			messages.Add("msganaobj", "Analyzing {0}...");
			messages.Add("msgldobjs", "Loading Objects Information...");
			messages.Add("msgldobj", "Loading {0} Information...");
			messages.Add("msgcnvmdata", "Converting Metadata...");
			messages.Add("msgsvinf", "Saving information...");
			messages.Add("msgconsobjs", "Consolidating Objects...");
			messages.Add("msgrdkbtbls", "Reading {0} Tables...");
			messages.Add("msgrdtblinf", "Reading tables information");
			messages.Add("msgrdobj", "Reading {0}...");
			messages.Add("msgwtxpz", "Writing XPZ file...");
			messages.Add("msgwtatt", "Writing attribute {0}...");
			// This entry needs two arguments; passing one makes String.Format throw because {1}
			// has nothing to bind.
			messages.Add("msgwtobj", "Writing {0} {1}...");
			messages.Add("msgldsubs", "Loading {0} subordinations...");
			messages.Add("msgldspers", "Loading {0} superordinations...");
			messages.Add("msglddv", "Loading dataview {0}...");
			//-------------------------------------------------------- warnings
			messages.Add("wrntblfromkb", "The table is in the {0} and it was used in the analysis.");
			messages.Add("wrntblkbdb", "The table exists in the {0}, it will be overwritten.");
			messages.Add("wrnnotblpk", "The table doesn't have primary key");
			messages.Add("wrnattaspk", "The attribute/s ({0}) were chosen as primary key");
			messages.Add("wrnautnumpk", "The attribute {0} is autonumber and was chosen as primary key");
			messages.Add("wrnfknosel", "{0} is a FK to {1} but it's not selected");
			messages.Add("wrnnofkidx", "({0}) is a foreign key but there's no index for the attribute/s");
			// The backslash-escaped quotes put literal double quotes around each inserted name.
			messages.Add("wrnidxigno", "The index \"{0}\" was ignored. It has the same composition of \"{1}\"");
			messages.Add("wrnidxattnfd", "The attribute {0} was not found, the index {1} was ignored");
			messages.Add("wrnunqidx", "The Index {0} was marked as unique because it is a primary key Index");
			messages.Add("wrnnsuptyp", "The type \"{0}\" is not supported");
			//---------------------------------------------------- error boxes
			messages.Add("errmdnotf", "Metadata file not found");
			// The \n splits the text so the detail passed as {0} appears on its own line; errreg
			// is the same heading without that slot.
			messages.Add("errregmsg", "Error registering product\n{0}");
			messages.Add("errreg", "Error registering product");
			messages.Add("errldmd", "Error loading metadata\n{0}");
			messages.Add("errnokbinp", "There is no {0} in:\n{1}");
			//------------------------------------------------- wizard messages
			messages.Add("uifstpgtit", "Start Options");
			messages.Add("uifstpgstit", "Enter the connection information to start");
			messages.Add("uiselkbpth", "Select the {0} path");
			messages.Add("uioptions", "Options");
			messages.Add("uiopmdata", "Open metadata");
			messages.Add("uikbconn", "KB Connected");
			messages.Add("uiopmdatafil", "Open metadata file");
			messages.Add("uiselmdatafil", "Select a metadata file");
			messages.Add("uiselkbfld", "Select a knowledge base folder");
			messages.Add("uiconntokb", "Connect to {0}");
			// These keys must also exist in Messages_ES, since switching language swaps the whole
			// table and a key missing there returns "Invalid Message Key".
			messages.Add("uithpgtit", "Reverse Engineering Report");
			messages.Add("uithpgstitkb", "Report showing the objects that will be included in the {0}");
			messages.Add("uithpgstitxpz", "Report showing the objects that will be included in the generated export file");
			messages.Add("uifilter", "Filter");
			messages.Add("uiall", "All");
			messages.Add("uionlywrns", "Only warnings");
			messages.Add("uionlyerrs", "Only errors");
			messages.Add("uiback", "Back");
			messages.Add("uinext", "Next");
		}
	}
}
