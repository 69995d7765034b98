/*
 * Routes three menu commands (indexer monitor, search target selection and search) through a
 * CommandDelegator. It also keeps the search-target combo in step with the engines that
 * SearchManager loads and unloads. The combo and search box are fetched lazily from the menu
 * service and cached, and each method that uses the combo first checks it for null. Combo entries
 * are told apart by data value: engine keys are inserted in key order ahead of any special entry,
 * the help entry goes after the engines, and the current-KB entry goes just before the final item.
 * Executing a search dispatches on the selected data value.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Helpers.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Jalnora.Packages.FullTextSearch.OpenSearch;
using Jalnora.Common.Exceptions;
using System.Diagnostics;
using Jalnora.Common.Controls.Basic;

namespace Jalnora.Packages.FullTextSearch
{
	class CommandManager : ICommandTarget
	{
		/// <summary>
		/// Receives searches aimed at the current KB through DoSearch.
		/// </summary>
		private SearchToolWindow toolWindow;

		/// <summary>
		/// Stays null until the menu is available, so the getter retries the lookup on each access
		/// until it succeeds.
		/// </summary>
		private ComboList searchEnginesCombo = null;
		public ComboList SearchEnginesCombo{
			get{
				if(searchEnginesCombo == null && UIServices.IsMenuAvailable)
					searchEnginesCombo = (ComboList)UIServices.Menu.GetMenuItem(Package.guid, "SearchTarget");
				return searchEnginesCombo;
			}
		}

		private TextButton openSearchEdit = null;
		public TextButton OpenSearchEdit
		{
			get
			{
				if (openSearchEdit == null && UIServices.IsMenuAvailable)
					openSearchEdit = (TextButton)UIServices.Menu.GetMenuItem(Package.guid, "Search");
				return openSearchEdit;
			}
		}

		/// <summary>
		/// Reserved data values that mark non-engine entries in the combo, compared against engine
		/// keys throughout.
		/// </summary>
		private const string currentKBKey = "[CurrentKB]";
		private const string helpSearchEngineKey = "[HelpSearchEngine]";
		private const string addSearchEngineKey = "[AddSearchEngine]";
		
		/// <summary>
		/// Maps each command key to its exec and query handlers; Exec and QueryState only forward
		/// to it.
		/// </summary>
		private readonly CommandDelegator commandDelegator = new CommandDelegator();

		/// <summary>
		/// Subscribing to the singleton's load and unload events lets the combo track engines;
		/// InitializeCommands runs last and only sizes the search box if the menu is available.
		/// </summary>
		public CommandManager(SearchToolWindow tw)
		{
			commandDelegator.AddCommand(new CommandKey(Package.guid, "Indexer Monitor"),
				ExecIndexerMonitorCommand,
				QueryIndexerMonitorCommand);
			commandDelegator.AddCommand(new CommandKey(Package.guid, "SearchTarget"),
				ExecSelectSearchTargetCommand,
				QuerySelectSearchTargetCommand);
			commandDelegator.AddCommand(new CommandKey(Package.guid, "Search"),
				ExecSearchCommand,
				QuerySearchCommand);

			SearchManager.Instance.SearchEngineLoaded += new EventHandler(SearchManager_SearchEngineLoaded);
			SearchManager.Instance.SearchEngineUnLoaded += new EventHandler(SearchManager_SearchEngineUnLoaded);
			
			toolWindow = tw;

			InitializeCommands();
		}

		/// <summary>
		/// Reads the field, not the property, so it returns 0 if the combo was never fetched. With
		/// several items it is the slot just before the last one: with 4 items it returns 2; after
		/// inserting there, 5 items give 3, the inserted entry.
		/// </summary>
		private int CurrentKBIndex
		{
			get
			{
				if (searchEnginesCombo != null)
				{
					if (searchEnginesCombo.ValueList.ValueListItems.Count == 1)
						return 0;
					else
						return SearchEnginesCombo.ValueList.ValueListItems.Count - 2;
				}
				return 0;
			}
		}

		/// <summary>
		/// Can be negative if the default engine is not listed; callers reset a negative selection
		/// to 0.
		/// </summary>
		private int DefaultSearchEngineIndex
		{
			get
			{
				if (SearchEnginesCombo != null)
					return SearchEnginesCombo.ValueList.FindStringExact(Settings.GeneralSettings.DefaultSearchEngine);
				return 0;
			}
		}


		private void InitializeCommands()
		{
			if (OpenSearchEdit != null)
				OpenSearchEdit.SharedProps.Width = 200;
		}

		#region Commands
		
		bool ExecIndexerMonitorCommand(CommandData commandData)
		{
			UIServices.ToolWindows.FocusToolWindow(typeof(IndexerMonitorToolwindow).GUID);
			return true;
		}

		bool QueryIndexerMonitorCommand(CommandData commandData, ref CommandStatus status)
		{
            // Enabled only while a KB is open.
            status.State = (UIServices.KB != null && UIServices.KB.CurrentKB != null) ? CommandState.Enabled : CommandState.Disabled;
			return true;
		}

		/// <summary>
		/// Parameters[0] is the search text, and a missing or empty text does nothing. An optional
		/// Parameters[1] overrides the combo selection.
		/// </summary>
		bool ExecSearchCommand(CommandData commandData)
		{
			string strInput = commandData.Parameters[0] as string;

			if (strInput != null && strInput.CompareTo("") != 0 )
			{
				string selectedSearchEngine =
						commandData.Parameters.Length > 1 ? commandData.Parameters[1] as string : null;

				// The short-circuit means the combo is consulted only when no engine was passed
				// in; with nothing selected the user gets the select-target error.
				if (selectedSearchEngine != null || GetSelectedSearchEngine(ref selectedSearchEngine))
				{
					if (selectedSearchEngine.CompareTo(addSearchEngineKey) != 0)
					{
						if (selectedSearchEngine.CompareTo(currentKBKey) == 0)
						{
							toolWindow.DoSearch(strInput);
							UIServices.ToolWindows.FocusToolWindow(typeof(SearchToolWindow).GUID);
						}
						else if (selectedSearchEngine.CompareTo(helpSearchEngineKey) == 0 && UIServices.IsHelpAvailable)
						{
							UIServices.Help.ShowSearch(strInput);

						}
						else
						{
							// The web search URI is built from SearchManager's current engine,
							// which ExecSelectSearchTargetCommand sets, not from
							// selectedSearchEngine.
							if (Settings.GeneralSettings.OpenResultInNewWindow)
							{
								try
								{
									// Failures to launch the external browser are logged and
									// otherwise swallowed.
									Process.Start(SearchManager.Instance.GetSearchURI(strInput));
								}
								catch (Exception exc)
								{
									ExceptionManager.LogException(exc);
								}
							}
							else
							{
								UIServices.StartPage.OpenPage(SearchManager.Instance.GetSearchURI(strInput),
									Messages.SearchResultsStartPageTitle);
								UIServices.ToolWindows.FocusToolWindow(UIServices.StartPage.ToolWindow.Id);
							}
						}
					}
					else
						StandardMessageBox.Error(Messages.SelectSearchTargetMessage);
				}
				else
					StandardMessageBox.Error(Messages.SelectSearchTargetMessage);
			}
			return true;
		}

		bool QuerySearchCommand(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Enabled;
			return true;
		}

		bool ExecSelectSearchTargetCommand(CommandData commandData)
		{
			string acronym = (string)commandData.Parameters[0];

			// Choosing the add-engine entry opens the Search options page and then moves the
			// selection off that entry: to the current-KB entry if a KB is open, otherwise back to
			// the current engine.
			if (acronym.CompareTo(addSearchEngineKey) == 0)
			{
				UIServices.ToolsOptions.ShowOptions("Search");
				
				//If a KB is open, go back to the current KB option
				if (UIServices.KB != null && UIServices.KB.CurrentKB != null)
					SearchEnginesCombo.SelectedIndex = CurrentKBIndex;
				else
					SearchEnginesCombo.SelectedIndex = SearchEnginesCombo.ValueList.FindStringExact(SearchManager.Instance.CurrentSearchEngine);
				return true;
			}

			//Set the selected search engine in the Manager
			SearchManager.Instance.CurrentSearchEngine = acronym;

			//Associate the tooltip of the search box with the selected search engine...
			OpenSearchEdit.SharedProps.ToolTipText = Messages.SearchInEngine + SearchManager.Instance.CurrentSearchEngine;

			return true;
		}

		bool QuerySelectSearchTargetCommand(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Enabled;
			return true;
		}
		#endregion Commands

		/// <summary>
		/// Adds the help entry once, after the last engine entry. For example, with items A, B and
		/// [AddSearchEngine], the walk stops at index 2 and inserts there.
		/// </summary>
		public void AddHelpSearchEngineOption()
		{
			if (!(UIServices.IsHelpAvailable && SearchEnginesCombo != null))
				return;

			int index = 0;
			//are we already there?
			foreach (ValueListItem vli in SearchEnginesCombo.ValueList.ValueListItems)
			{
				string engine = vli.DataValue as string;
				if (engine.CompareTo(helpSearchEngineKey) == 0)
					return;
				else if (engine.CompareTo(addSearchEngineKey) == 0 || engine.CompareTo(currentKBKey) == 0)
					break;//already arrived to the bottom of the command
				else
					++index;
			}

			SearchEnginesCombo.ValueList.ValueListItems.Insert(index, helpSearchEngineKey, "Local Help");

			if (SearchEnginesCombo.SelectedIndex < 0)
				SearchEnginesCombo.SelectedIndex = 0;
		}

		public void AddCurrentKBSearchOption()
		{
			if (SearchEnginesCombo == null)
				return;
			// Inserting at CurrentKBIndex + 1, computed before the insert, places the entry just
			// before the final item; the next line then reads the index again with the grown
			// count.
			SearchEnginesCombo.ValueList.ValueListItems.Insert(CurrentKBIndex + 1, currentKBKey, Messages.CurrentKBCommand);

			SearchEnginesCombo.SelectedIndex = CurrentKBIndex;

			if (SearchEnginesCombo.SelectedIndex < 0)
				SearchEnginesCombo.SelectedIndex = 0;
		}

		public void RemoveCurrentKBSearchOption()
		{
			if (SearchEnginesCombo == null)
				return;
			// Assumes the current-KB entry is still second to last, then falls back to the default
			// engine's position.
			SearchEnginesCombo.ValueList.ValueListItems.Remove(CurrentKBIndex);

			SearchEnginesCombo.SelectedIndex = DefaultSearchEngineIndex;

			if (SearchEnginesCombo.SelectedIndex < 0)
				SearchEnginesCombo.SelectedIndex = 0;
		}

		#region Events handling
		/// <summary>
		/// Keeps engine entries sorted by key by stopping at the first larger key or at any special
		/// entry. For example, with b, d and [AddSearchEngine], loading c inserts at index 1.
		/// </summary>
		void SearchManager_SearchEngineLoaded(object sender, EventArgs e)
		{
			SearchEngine engine = sender as SearchEngine;
			if (engine != null && SearchEnginesCombo != null)
			{
				//find the correct place to put this one:
				int index = 0;
				foreach (ValueListItem vli in SearchEnginesCombo.ValueList.ValueListItems)
				{
					string dataValue = vli.DataValue as string;
					//Cases where no more ordering is necessary
					if (dataValue.CompareTo(helpSearchEngineKey) == 0 || dataValue.CompareTo(addSearchEngineKey) == 0 ||
						dataValue.CompareTo(currentKBKey) == 0 || engine.Key.CompareTo(dataValue) < 0)
						break;

					++index;
				}

				SearchEnginesCombo.ValueList.ValueListItems.Insert(index, engine.Key, engine.ShortName);

				//In case this is the default search engine...
				if (engine.Key.CompareTo(Settings.GeneralSettings.DefaultSearchEngine) == 0)
					SearchEnginesCombo.SelectedIndex = index;

				if (SearchEnginesCombo.SelectedIndex < 0)
					SearchEnginesCombo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Removes the first entry whose data value matches the unloaded engine's key.
		/// </summary>
		void SearchManager_SearchEngineUnLoaded(object sender, EventArgs e)
		{
			if (SearchEnginesCombo == null)
				return;
			string acronym = (sender as SearchEngine).Key;

			//find the item to remove:
			foreach (ValueListItem vli in SearchEnginesCombo.ValueList.ValueListItems)
			{
				if ((vli.DataValue as string).CompareTo(acronym) == 0)
				{
					SearchEnginesCombo.ValueList.ValueListItems.Remove(vli);
					// Leaving the loop right after Remove avoids continuing to enumerate a
					// collection that has just changed.
					break;
				}
			}

			if (SearchEnginesCombo.SelectedIndex < 0)
				SearchEnginesCombo.SelectedIndex = 0;
		}
		#endregion Events handling

		/// <summary>
		/// Returns false and sets an empty string when nothing is selected.
		/// </summary>
		bool GetSelectedSearchEngine(ref string selectedSearchEngine)
		{
			if (SearchEnginesCombo == null)
				return false;
			ValueListItem vli = SearchEnginesCombo.SelectedItem as ValueListItem;
			if (vli != null)
			{
				selectedSearchEngine = vli.DataValue as string;
				return true;
			}
			selectedSearchEngine = "";
			return false;
		}

		#region ICommandTarget Members

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return commandDelegator.Exec(cmdKey, commandData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			return commandDelegator.QueryState(cmdKey, cmdData, ref status);
		}
		#endregion ICommandTarget Members
	}
}
