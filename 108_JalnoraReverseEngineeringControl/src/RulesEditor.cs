/*
 * Lets the user build, edit, delete, load and save rules held by the DVGSystemClass singleton. A
 * combo box picks the rule type, and SetNewRule creates a blank rule of that type and shows its
 * Properties in a PropertyGrid. The Add button validates the properties, writes them back with
 * PropertiesToObject and registers the rule. Picking a rule in the list instead loads that object
 * into the grid and switches the button to Save, so the write-back goes into the picked rule
 * itself. The selectedFromList flag stops the combo change made during a list selection from
 * replacing currentRule, and the Tab keys walk the grid items captured by RefreshGridItems.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Text.RegularExpressions;

using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.Rules;
using Jalnora.ReverseEngineering.Config; 
using Jalnora.ReverseEngineering.Controls.Resources; 

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// User control to create, edit, delete, load and save rules.
	/// </summary>
	public class RulesEditor : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ComboRules;
		private System.Windows.Forms.PropertyGrid RuleGrid;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.Misc.UltraButton AddBtn;
		private System.Windows.Forms.ListBox RulesList;
		private Infragistics.Win.Misc.UltraButton DeleteBtn;
		/// <summary>
		/// Sibling grid items of the selected property, captured by RefreshGridItems and walked by
		/// the Tab handlers; refreshed each time a rule is shown.
		/// </summary>
		private GridItemCollection allGridItems;
		/// <summary>
		/// True only while RulesList_SelectedIndexChanged runs, so the combo change it triggers
		/// does not create a new blank rule.
		/// </summary>
		private bool selectedFromList;
		/// <summary>
		/// Single editor instance published through the static AddRelationRule.PropertyEditor; its
		/// Rule is pointed at whichever AddRelationRule is being edited.
		/// </summary>
		private AddRelationRuleEditor addRelationEditor;
		/// <summary>
		/// Rule shown in the grid: either a new blank rule from SetNewRule or an object picked from
		/// RulesList.
		/// </summary>
		private Rule currentRule;
		private Infragistics.Win.Misc.UltraButton LoadBtn;
		private Infragistics.Win.Misc.UltraButton SaveBtn;
		private OpenFileDialog openFileDlg;
		private SaveFileDialog saveFileDlg;

		#region Standard class methods

		private System.ComponentModel.Container components;

		public RulesEditor()
		{
			InitializeComponent();
			selectedFromList = false;
			// The list is filled before the combo index is set, because setting index 0 fires
			// ComboRules_SelectedIndexChanged, which calls SetNewRule and gives the grid an
			// object.
			LoadRulesList();
			currentRule = null;			
			ComboRules.SelectedIndex = 0;
			// RefreshGridItems reads RuleGrid.SelectedGridItem, so it must follow the line above;
			// true attaches the Tab KeyDown handler, which happens only here so the handler is not
			// added twice.
			RefreshGridItems(true);
			addRelationEditor = new AddRelationRuleEditor();
			AddRelationRule.PropertyEditor = addRelationEditor;
			// Marking every key press handled keeps the user from typing free text into the combo,
			// so only the listed rule types can be chosen.
			this.ComboRules.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboRules_KeyPress);			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows.Forms Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesEditor));
			this.label1 = new System.Windows.Forms.Label();
			this.ComboRules = new System.Windows.Forms.ComboBox();
			this.RuleGrid = new System.Windows.Forms.PropertyGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.AddBtn = new Infragistics.Win.Misc.UltraButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.SaveBtn = new Infragistics.Win.Misc.UltraButton();
			this.LoadBtn = new Infragistics.Win.Misc.UltraButton();
			this.DeleteBtn = new Infragistics.Win.Misc.UltraButton();
			this.RulesList = new System.Windows.Forms.ListBox();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ComboRules
			// 
			resources.ApplyResources(this.ComboRules, "ComboRules");
			this.ComboRules.Items.AddRange(new object[] {
															resources.GetString("ComboRules.Items"),
															resources.GetString("ComboRules.Items1"),
															resources.GetString("ComboRules.Items2"),
															resources.GetString("ComboRules.Items3")});
			this.ComboRules.Name = "ComboRules";
			this.ComboRules.SelectedIndexChanged += new System.EventHandler(this.ComboRules_SelectedIndexChanged);
			// 
			// RuleGrid
			// 
			resources.ApplyResources(this.RuleGrid, "RuleGrid");
			this.RuleGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.RuleGrid.Name = "RuleGrid";
			this.RuleGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.RuleGrid_PropertyValueChanged);
		
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.AddBtn);
			this.groupBox1.Controls.Add(this.RuleGrid);
			this.groupBox1.Controls.Add(this.ComboRules);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// AddBtn
			// 
			resources.ApplyResources(this.AddBtn, "AddBtn");
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			// 
			// splitter1
			// 
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.SaveBtn);
			this.groupBox2.Controls.Add(this.LoadBtn);
			this.groupBox2.Controls.Add(this.DeleteBtn);
			this.groupBox2.Controls.Add(this.RulesList);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// SaveBtn
			// 
			resources.ApplyResources(this.SaveBtn, "SaveBtn");
			this.SaveBtn.Name = "SaveBtn";
			this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// LoadBtn
			// 
			resources.ApplyResources(this.LoadBtn, "LoadBtn");
			this.LoadBtn.Name = "LoadBtn";
			this.LoadBtn.Click += new System.EventHandler(this.LoadBtn_Click);
			// 
			// DeleteBtn
			// 
			resources.ApplyResources(this.DeleteBtn, "DeleteBtn");
			this.DeleteBtn.Name = "DeleteBtn";
			this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
			// 
			// RulesList
			// 
			resources.ApplyResources(this.RulesList, "RulesList");
			this.RulesList.Name = "RulesList";
			this.RulesList.SelectedIndexChanged += new System.EventHandler(this.RulesList_SelectedIndexChanged);
			// 
			// openFileDlg
			// 
			this.openFileDlg.DefaultExt = "rules";
			resources.ApplyResources(this.openFileDlg, "openFileDlg");
			this.openFileDlg.RestoreDirectory = true;
			// 
			// saveFileDlg
			// 
			this.saveFileDlg.DefaultExt = "rules";
			resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
			this.saveFileDlg.RestoreDirectory = true;
			// 
			// RulesEditor
			// 
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.groupBox1);
			this.Name = "RulesEditor";
			resources.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Code to workaround a bug in the PropertyGrid where tabbing in and out
		/// of a property will not trigger the property changed events.
		/// </summary>
		/// <param name="addListener">indicating if it should add a KeyDown event listener to 
		/// the textbox control.</param>
		private void RefreshGridItems(bool addListener)
		{
			// resetting the sort flag.
			RuleGrid.PropertySort = PropertySort.NoSort;		
			// getting all items
			allGridItems = RuleGrid.SelectedGridItem.Parent.GridItems;	
			// Add key down has event handler in the textbox (not on Mono's grid, which has no active
			// view before it is shown)
			if(addListener && RuleGrid.ActiveControl != null)
			{
				// Controls[1] of the grid's active view is the edit box named in the summary; its
				// KeyDown drives the custom Tab navigation.
				RuleGrid.ActiveControl.Controls[1].KeyDown += 
					new System.Windows.Forms.KeyEventHandler(this.RuleGrid_KeyDown);
			}
			// Sorting is off while the items are read and is set back to Categorized afterwards,
			// so the grid regroups properties by category for display.
			RuleGrid.PropertySort = PropertySort.Categorized;	
			RuleGrid.Refresh();
		}

		/// <summary>
		/// Method called when the 'Add' button is clicked.
		/// </summary>
		private void AddBtn_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless validation passes; each validator shows its own warning on
			// failure.
			if (currentRule != null && ValidProperties())
			{
				// Copies grid values back into the rule object; in Save mode this write-back is
				// the whole edit, since the rule is the object picked from the list.
				currentRule.PropertiesToObject();
                // The button text selects the mode: AddRule registers a new rule, while Save, set
                // when a rule was picked from the list, only returns the button to add mode.
                if (AddBtn.Text.Equals(MessagesLabels.AddRule))
				    DVGSystemClass.Instance.AddRule(currentRule);		
                else if (AddBtn.Text.Equals(MessagesLabels.Save))
                    AddBtn.Text = MessagesLabels.AddRule;

                // Reload the list to show the change, then start a fresh blank rule of the combo's
                // current type and flag the analysis to be redone.
                LoadRulesList();
				SetNewRule();
				DVGSystemClass.Instance.RedoAnalysisFlag = true;
			}		
		}

		/// <summary>
		/// Method called when the 'Delete' button is clicked.
		/// </summary>
		private void DeleteBtn_Click(object sender, System.EventArgs e)
		{
			// All selected rules are gathered into one RuleCollection and handed over in a single
			// DeleteAndUndoRules call.
			if(RulesList.SelectedItems.Count > 0)
			{
				RuleCollection rules = new RuleCollection();
				foreach(Rule rule in RulesList.SelectedItems)
					rules.Add(rule);
				DVGSystemClass.Instance.DeleteAndUndoRules(rules);
				// The editor then resets to a blank rule, because the deleted rule may have been
				// the one in the grid.
				LoadRulesList();
				SetNewRule();	
				DVGSystemClass.Instance.RedoAnalysisFlag = true;
			}
		}

		/// <summary>
		/// Eventhandler to selected rule
		/// </summary>
		private void ComboRules_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// While a list selection sets ComboRules.Text, the index change that follows must not
			// swap the picked rule for a blank one.
			if (!selectedFromList)
			{
				SetNewRule();	
			}				
		}

		/// <summary>
		/// Method to create new rule
		/// </summary>
		private void SetNewRule()
		{
			currentRule = null;
			// Combo index i maps to Rule.NewRule(i + 1): index 0 gives NewRule(1) and index 3
			// gives NewRule(4); with no selection (-1) currentRule stays null and the grid keeps
			// its old object.
			if (ComboRules.SelectedIndex == 0)
			{
				currentRule = Rule.NewRule(1);	
			}
			else if (ComboRules.SelectedIndex == 1)
			{
				currentRule = Rule.NewRule(2);	
			}
			else if (ComboRules.SelectedIndex == 2)
			{
				currentRule = Rule.NewRule(3);	
			}
			else if (ComboRules.SelectedIndex == 3)
			{
				currentRule = Rule.NewRule(4);	
				// The relation editor must know which rule it edits, so it is pointed at the new
				// AddRelationRule.
				addRelationEditor.Rule = (AddRelationRule)currentRule;
			}

			if (currentRule != null)
			{
				// Fills the rule's Properties from its fields before the grid shows them;
				// RefreshGridItems gets false so no second Tab handler is attached.
				currentRule.ObjectToProperties();
				RuleGrid.SelectedObject = currentRule.Properties;
                RefreshGridItems(false);
                AddBtn.Text = MessagesLabels.AddRule;
			}
		}

		/// <summary>
		/// Method to Validate the current Properties
		/// </summary>
		private bool ValidProperties()
		{
			// Types are compared exactly, so a subclass of these four rule types, or any other
			// rule type, is accepted without checks.
			if (currentRule.GetType().Equals(typeof(RenameRule)))
			{
				return ValidRenameRule();
			}
			else if (currentRule.GetType().Equals(typeof(ReplaceRule)))
			{
				return ValidReplaceRule();
			}
			else if (currentRule.GetType().Equals(typeof(ChangeTypeRule)))			
			{
				return ValidChangeTypeRule();
			}
			else if (currentRule.GetType().Equals(typeof(AddRelationRule)))			
			{
				return ValidAddRelationRule();
			}
			return true;
		}

		/// <summary>
		/// Method to validate a RenameRule properties
		/// </summary>
		private bool ValidRenameRule()
		{			
			string objName = (string)currentRule.Properties.GetProperty("ObjName").Value;			
			string newName = (string)currentRule.Properties.GetProperty("NewName").Value;			
			// Checks run in order and stop at the first failure, so each click shows at most one
			// warning.
			if (objName.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgNameCannotBeEmpty,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (newName.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgNewNameCannotBeEmpty,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}					
			return true;
		}

		/// <summary>
		/// Method to validate a ReplaceRule properties
		/// </summary>
		private bool ValidReplaceRule()
		{			
			string toReplace = (string)currentRule.Properties.GetProperty("ToReplace").Value;			
			string replaceWith = (string)currentRule.Properties.GetProperty("ReplaceWith").Value;			
			// Whitespace-only text counts as empty, because both values are trimmed before the
			// comparison.
			if (toReplace.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgToReplaceCannotBeEmpty,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (replaceWith.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgReplaceCannotBeEmpty,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}					
			return true;
		}

		/// <summary>
		/// Method to validate a ChangeTypeRule properties
		/// </summary>
		private bool ValidChangeTypeRule()
		{			
			string oldType = (string)currentRule.Properties.GetProperty("OldType").Value;			
			string newType = (string)currentRule.Properties.GetProperty("NewType").Value;			
			// The type names must be non-blank, while the four size values below may be left
			// empty.
			if (oldType.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgOldPropertyCannotBeEmpty,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (newType.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgNewPropertyCannotBeEmpty,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}					

			// These values are converted with ToString rather than cast; a blank value passes,
			// otherwise it must be digits only, e.g. "12" or " 7 " passes while "1.5" or "-3"
			// fails.
			string oldLength = currentRule.Properties.GetProperty("OldLength").Value.ToString();			
			string oldDecimals = currentRule.Properties.GetProperty("OldDecimals").Value.ToString();			
			string newLength = currentRule.Properties.GetProperty("NewLength").Value.ToString();			
			string newDecimals = currentRule.Properties.GetProperty("NewDecimals").Value.ToString();			

			if (!oldLength.Trim().Equals("")  && !IsNumber(oldLength))
			{
				MessageBox.Show(this,
					Messages.msgOldLengthNumeric,Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}			
			if (!oldDecimals.Trim().Equals("") && !IsNumber(oldDecimals))
			{
				MessageBox.Show(this,
					Messages.msgOldDecimalsNumeric,Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}			
			if (!newLength.Trim().Equals("") && !IsNumber(newLength))
			{
				MessageBox.Show(this,
					Messages.msgNewLengthNumeric,Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}			
			if (!newDecimals.Trim().Equals("") && !IsNumber(newDecimals))
			{
				MessageBox.Show(this,
					Messages.msgNewDecimalsNumeric,Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}						
			return true;
		}

		/// <summary>
		/// Method to validate a AddRelationRule properties
		/// </summary>
		private bool ValidAddRelationRule()
		{			
			string fromTable = (string)currentRule.Properties.GetProperty("FromTableName").Value;			
			string toTable = (string)currentRule.Properties.GetProperty("ToTableName").Value;			
			if (fromTable.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgChooseFromTable,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (toTable.Trim().Equals(""))
			{								
				MessageBox.Show(this,
					Messages.msgChooseToTable,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}			
			// Two table names are not enough: the Attributes collection must hold at least one
			// entry.
			AddRelationRule.ForeignKeyAttributes atts = 
				(AddRelationRule.ForeignKeyAttributes)currentRule.Properties.GetProperty("Attributes").Value;			

			if (atts.Count == 0)
			{			
				MessageBox.Show(this,
					Messages.msgNoRelationAttAdded,
					Messages.msgWarning,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);					
				return false;
			}			
			return true;
		}
	
		/// <summary>
		/// Verifies if a string has only numbers in it. 
		/// </summary>
		/// <param name="text">string to be verified.</param>
		/// <returns>true if the string has, only numbers in and false, otherwise.</returns>
		private bool IsNumber(string text)
		{
			try
			{
				// Matches one or more ASCII digits after trimming, so an empty string fails; a
				// null argument throws inside the try and yields false.
				Regex r = new Regex("^[0-9]+$");
				return r.IsMatch(text.Trim());
			}
			catch
			{
				return false;
			}
		}
	
		/// <summary>
		/// Reloads the list of rules.
		/// </summary>
		private void LoadRulesList()
		{						
			// The list holds the Rule objects enumerated from the system, in the order global,
			// attribute, index, table, so selection and delete work with those objects.
			RulesList.Items.Clear();
			foreach(Rule rule in DVGSystemClass.Instance.GlobalRules)
				RulesList.Items.Add(rule);
			foreach(Rule rule in DVGSystemClass.Instance.AttributeRules)
				RulesList.Items.Add(rule);		
			foreach(Rule rule in DVGSystemClass.Instance.IndexRules)
				RulesList.Items.Add(rule);
			foreach(Rule rule in DVGSystemClass.Instance.TableRules)
				RulesList.Items.Add(rule);		
		}

		/// <summary>
		/// Event handler to properties changed in rule grid and updates de currentRule.
		/// </summary>
		private void RuleGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Lets the rule recompute its properties after an edit, then redraws the grid so it
			// shows the refreshed values.
			currentRule.RefreshProperties();
			RuleGrid.Refresh();
		}

		/// <summary>
		/// Event handler to selected rule from list
		/// </summary>
		private void RulesList_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// Set for the whole handler and cleared at its end, so ComboRules_SelectedIndexChanged
			// ignores the combo updates made here.
			selectedFromList = true;
			// When nothing is selected, only the flag is set and cleared.
			if(RulesList.SelectedItem != null)
			{
				currentRule = (Rule)RulesList.SelectedItem;
				currentRule.ObjectToProperties();
				RuleGrid.SelectedObject = currentRule.Properties;
				// The combo is set by its text to match the rule's exact type, so the type picker
				// shows the kind of rule that was loaded.
				if(currentRule.GetType().Equals(typeof(RenameRule)))
				{
					ComboRules.Text = MessagesLabels.Rename;
				}
				else if(currentRule.GetType().Equals(typeof(ReplaceRule)))
				{
					ComboRules.Text = MessagesLabels.Replace;
				}
				else if(currentRule.GetType().Equals(typeof(ChangeTypeRule)))
				{
					ComboRules.Text = MessagesLabels.Changetype;
				}
				else if(currentRule.GetType().Equals(typeof(AddRelationRule)))
				{
					ComboRules.Text = MessagesLabels.AddRelation;
					addRelationEditor.Rule = (AddRelationRule)currentRule;
				}  
				RefreshGridItems(false);
                // Switches the button to edit mode; AddBtn_Click then writes the grid back into
                // this rule instead of adding a new one.
                AddBtn.Text = MessagesLabels.Save;
			}
			selectedFromList = false;
      		}
    
		/// <summary>
		/// Event handler of ComboRules KeyPress event.
		/// </summary>
		private void ComboRules_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Event handler of the RuleGrid KeyDown event.
		/// </summary>
		private void RuleGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Tab is handled: Shift+Tab moves backward, and other keys are left to the grid.
			if(e.KeyCode == Keys.Tab)
			{
				if(!e.Shift) SetFocusNextProperty();
				else SetFocusPreviousProperty();
			}
		}

		/// <summary>
		/// Method to set tab focus in the next property.
		/// </summary>
		private void SetFocusNextProperty()
		{			
			// Items are matched by label, so if two labels are equal the first one wins.
			IEnumerator enumerator = allGridItems.GetEnumerator();
			while(enumerator.MoveNext())
			{					
				GridItem item = (GridItem)enumerator.Current;
				if (item.Label.Equals(RuleGrid.SelectedGridItem.Label))
				{						
					// Advancing the same enumerator gives the following item; past the last item
					// the focus wraps to the first.
					if(enumerator.MoveNext())
					{
						GridItem tempItem = (GridItem)enumerator.Current;
						tempItem.Select();
					}
					else 
					{
						allGridItems[0].Select();
					}                        
					// Moves focus to the next control in tab order after the active view's first
					// child.
					GetNextControl(RuleGrid.ActiveControl.Controls[0], true).Focus();										
					break;						
				}
			}
		}	
	
		/// <summary>
		/// Method to set tab focus in the previous property.
		/// </summary>
		private void SetFocusPreviousProperty()
		{
			int length = allGridItems.Count;
			GridItem currentProperty;
			for(int i=0; i<length; i++)
			{								
				currentProperty = allGridItems[i];
				if (currentProperty.Label.Equals(RuleGrid.SelectedGridItem.Label))
				{	
					// Wraps at the start: with 4 items and the first selected, i is 0 and item 3
					// is chosen.
					if(i == 0) 
					{
						currentProperty = allGridItems[length-1];
					}
					else 
					{
						currentProperty = allGridItems[i-1];
					}
					currentProperty.Select();
					GetNextControl(RuleGrid.ActiveControl.Controls[0], true).Focus();										
					break;						
				}
			}
		}		

		/// <summary>
		/// Event handler of LoadBtn.
		/// Open the OpenFileDialog to selected file to load.
		/// </summary>
		private void LoadBtn_Click(object sender, System.EventArgs e) 
		{
			try
			{
				// Proposes the database name as the file name; the dialog's DefaultExt supplies
				// the rules extension when the user types none.
				openFileDlg.FileName = DVGSystemClass.Instance.DatabaseName;
				if (openFileDlg.ShowDialog() == DialogResult.OK)
				{
					// Loaded rules appear only after the list is reloaded.
					DVGSystemClass.Instance.LoadRulesFromFile(openFileDlg.FileName);
					LoadRulesList();	
				}
			}
			finally
			{				
				// The dialog is disposed on every exit path, including cancel or a failed load.
				openFileDlg.Dispose();
			}
		}

		/// <summary>
		/// Event handler of SaveBtn.
		/// Open a saveFileDlg and proceed to save the rules to the chosen file.		
		/// </summary>
		private void SaveBtn_Click(object sender, System.EventArgs e) 
		{			
			try
			{
				saveFileDlg.FileName = DVGSystemClass.Instance.DatabaseName;
				if (saveFileDlg.ShowDialog() == DialogResult.OK)
				{
					// Only the file name chosen in the dialog is passed; the list selection plays
					// no part in the save.
					DVGSystemClass.Instance.SaveRulesToFile(saveFileDlg.FileName);
				}
			}
			finally
			{				
				saveFileDlg.Dispose();
			}

		} //end SaveBtn_Click method
	} //end class RulesEditor
} //end namespace
