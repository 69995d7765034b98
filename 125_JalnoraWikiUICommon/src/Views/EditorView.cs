/*
 * Hosts a wiki page editor with a visual design tab and a raw HTML tab, and keeps the page's
 * editable content, the HTML body and the text editor in step. SetDocumentation loads a page into
 * both editors. Edits in either editor flow back through OnDataChange into the page and raise
 * WikiDataChanged, and two suspend flags stop the editors from echoing changes back to each other.
 * Typing "[[" opens a completion list of object type prefixes, and typing a period after a prefix
 * lists objects of that type. Key handlers track the typed word, the list depth and the text range
 * to write into, and a nested edit designer swallows arrow and Enter keys while the list is open.
 * Commands go to the editor of the selected tab, except save and cancel, which the view handles
 * itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Jalnora.Wiki.Common;
using System.Collections;
using Jalnora.Wiki.UI.Common.Commands;
using Jalnora.Wiki.UI.Common.CommandsUI.EditView;
using Jalnora.Wiki.Services.Designers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using Jalnora.Wiki.UI.Common.Controls;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Links;
using CaldaTro.Common.Services.Designers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Wiki;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Designers;
using CaldaTro.Common.Interfaces;
using CaldaTro.Common.Objects.Components;
using CaldaTro.Common;
using Jalnora.Wiki.UI.Common.Resources;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Wiki.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Collections.Generic;
using CaldaTro.UI.Resources;
using Jalnora.Wiki.UI.Common.Toolbox;
using Jalnora.Wiki.UI.Common.Searchs;
using Jalnora.Editors.Common.Web;
using Jalnora.FrameworkDE.Context;
using Jalnora.FrameworkDE.Text;
using Jalnora.Wiki.UI.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.Packages.Editors.Web;
using Jalnora.Common.Services;
using Jalnora.Common.Framework;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework;
using CaldaTro.UI.Common;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Architecture.UI.Framework.Output.Categories;

namespace Jalnora.Wiki.UI.Common.Views
{
	public class EditorView : ViewBase, IToolboxItemsDescriptor, ISelectionContainer
	{

		/// <summary>
		/// Upper bound in pixels for the completion list's height; also used as its initial width.
		/// </summary>
		const int INTELLI_HEIGHT = 200;

		Jalnora.Wiki.Common.IWikiPage m_currentPage;
		IDocumentation m_CurrentDoc;
		readonly bool m_isDirty;
		/// <summary>
		/// Range captured when the completion list opens; IntelliPromptSelected and the '.' path
		/// write the chosen text through it.
		/// </summary>
		IHTMLTxtRange m_promptRange;
		/// <summary>
		/// Completion depth: 0 means no list, 1 a list of type prefixes opened by "[[", and 2 a
		/// list of objects opened by a period. The Backspace rules in htmlEditor_KeyUp use it to
		/// decide when to close the list.
		/// </summary>
		int m_promptDeep;
		bool m_navigable = true;
		/// <summary>
		/// Null until SetVisible is called, so IsVisible reports true by default.
		/// </summary>
		bool? m_Visible;
		readonly IntelliPrompt m_intelliPromptControl = new IntelliPrompt();
		private StandaloneTextEditor m_textEditor;
		private HtmlEditor htmlEditor;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1;
		private Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2;
		private CategoryDescriptor[] m_toolBoxCategories;
		/// <summary>
		/// Set while the text editor's source is being pushed into the HTML body, so the tab-change
		/// handler does not copy it back.
		/// </summary>
		private bool suspendTextUpdate;
		/// <summary>
		/// Last key recorded on key up; AfterKeyPress() replays it, and 0 means there is nothing to
		/// replay.
		/// </summary>
		private char keyLast;
		private KeysHandlerDesigner m_keysHandlerDesigner;
		/// <summary>
		/// Word being typed inside a link, such as "[[" or "P.", used to fill and filter the
		/// completion list.
		/// </summary>
		string m_currentWord = string.Empty;
		/// <summary>
		/// Text of a dropped link, without its leading "[[", waiting for the next idle cycle; a
		/// non-null value also means the idle handler is already attached.
		/// </summary>
		string m_ShowItelliTips;
		/// <summary>
		/// Starts true so that text editor changes are ignored until htmlEditor_ReadyStateComplete
		/// has loaded the document.
		/// </summary>
		private bool suspendHtmlUpdate = true;
		/// <summary>
		/// Current zoom step, kept at 1 or above by Control_MouseWheel.
		/// </summary>
		private int m_lastZoom = 1;
		private EventHandler _SelectionChanged;
		private readonly System.ComponentModel.IContainer components;

		public EditorView()
		{
			// InitializeComponent must run first: it creates htmlEditor and m_textEditor, which
			// InitEditor subscribes to.
			InitializeComponent();
			InitEditor();
			InitToolBox();
			InitIntelliTip();
			GC.KeepAlive(htmlEditor);
		}

		/// <summary>
		/// Sets up the completion list hidden and wires its key, double-click and selection events,
		/// each of which hands focus back to the HTML editor.
		/// </summary>
		private void InitIntelliTip()
		{
			SuspendLayout();
			// listBoxAutoComplete

			this.m_intelliPromptControl.Name = "listBoxAutoComplete";
			this.m_intelliPromptControl.Size = new Size(INTELLI_HEIGHT, 100);
			this.m_intelliPromptControl.TabIndex = 3;
			this.m_intelliPromptControl.Visible = false;
			this.m_intelliPromptControl.ListKeyDown += new KeyEventHandler(m_intelliPromptControl_KeyDown);
			this.m_intelliPromptControl.ListDoubleClick += new EventHandler(m_intelliPromptControl_DoubleClick);
			this.m_intelliPromptControl.SelectedIndexChanged += new EventHandler(m_intelliPromptControl_SelectedIndexChanged);

			ResumeLayout();
		}

		void m_intelliPromptControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			((IHTMLDocument4)htmlEditor.Document).focus();
		}

		void m_intelliPromptControl_DoubleClick(object sender, EventArgs e)
		{
			// A double-click commits the highlighted entry, the same as Return or Tab in
			// htmlEditor_KeyUp.
			IntelliPromptSelected(UIServices.KB.CurrentKB);
			m_keysHandlerDesigner.SuppressArrows = false;
			((IHTMLDocument4)htmlEditor.Document).focus();
		}

		/// <summary>
		/// Writes the chosen completion into m_promptRange. If the typed word has no period yet,
		/// the choice is a type prefix, so a period is appended and AfterKeyPress('.') opens the
		/// object list for that prefix. Otherwise the choice is an object name and the link is
		/// closed with "]]". A null result from the loader writes nothing and only clears the word.
		/// </summary>
		void IntelliPromptSelected(KnowledgeBase kb)
		{
			m_intelliPromptControl.Hide();
			string textProc = IntelliPromptLoader.GetResult(kb, m_intelliPromptControl);
			if(textProc != null)
			{
				if(!m_currentWord.Contains("."))
				{
					m_promptRange.SetText(textProc);
					m_promptRange.SetText(".");
					AfterKeyPress('.');
					// Returns early, so the word is not cleared on the prefix path.
					return;
				}
				else
				{
					m_promptRange.SetText(textProc);
					m_promptRange.SetText("]]");
				}
			}
			m_currentWord = string.Empty;
		}

		void m_intelliPromptControl_KeyDown(object sender, KeyEventArgs e)
		{
			htmlEditor.Focus();
		}

		/// <summary>
		/// Builds the toolbox only once: an Html category with table and code block snippets, and
		/// an Objects category with one entry per object type, sorted with the mapper's comparer.
		/// </summary>
		private void InitToolBox()
		{
			if(m_toolBoxCategories == null)
			{
				m_toolBoxCategories = new CategoryDescriptor[2];
				m_toolBoxCategories[0] = new CategoryDescriptor("Html");
				m_toolBoxCategories[0].Add(new WikiHtmlToolboxItem("Table", HtmlSnippets.Table(3, 3), Resources.Icons.htmlTabl));
				m_toolBoxCategories[0].Add(new WikiHtmlToolboxItem("Code Block", HtmlSnippets.CodeBlock(), Resources.Icons.WikiCodeBlock));

				m_toolBoxCategories[1] = new CategoryDescriptor("Objects");
				KBObjectDescriptor[] listDescriptor = KBObjectTypeMapper.Descriptors;
				Array.Sort(listDescriptor, KBObjectTypeMapper.Comparer);
				foreach(KBObjectDescriptor descriptor in listDescriptor)
				{
					// Each object entry inserts "[[" plus the prefix and a period, e.g. "[[P." for
					// prefix "P". That is the shape of unfinished link the drop handler watches
					// for to open the object list.
					m_toolBoxCategories[1].Add(new WikiTextToolboxItem(descriptor.Prefix, string.Format("[[{0}.", descriptor.Prefix), descriptor.Icon));
				}
			}
		}


		/// <summary>
		/// Wires the design editor's events and the text editor's change event; both controls must
		/// already exist.
		/// </summary>
		void InitEditor()
		{
			htmlEditor.ReadyStateComplete += new EventHandler(htmlEditor_ReadyStateComplete);
			htmlEditor.DragOver += new DragEventHandler(htmlEditor_DragOver);
			htmlEditor.DragDrop += new DragEventHandler(htmlEditor_DragDrop);
			htmlEditor.MouseDown += new MouseEventHandler(htmlEditor_MouseDown);
			htmlEditor.KeyDown += new KeyEventHandler(htmlEditor_KeyDown);
			htmlEditor.KeyPress += new KeyPressEventHandler(htmlEditor_KeyPress);
			htmlEditor.KeyUp += new KeyEventHandler(htmlEditor_KeyUp);
			htmlEditor.ContentChanged += new EventHandler(htmlEditor_ContentChanged);
			htmlEditor.ShowContextMenu += new MouseEventHandler(htmlEditor_ShowContextMenu);
			htmlEditor.MouseWheel += new MouseEventHandler(Control_MouseWheel);
			htmlEditor.PreviewKeyDown += new PreviewKeyDownEventHandler(htmlEditor_PreviewKeyDown);

			m_textEditor.SourceChanged += new EventHandler(m_textEditor_SourceChanged);
		}

		void htmlEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		/// <summary>
		/// Pushes raw HTML typed in the text tab into the design body. It is skipped while
		/// suspendHtmlUpdate is set, that is, before the document loads and while the tab-change
		/// handler fills the text editor. suspendTextUpdate is raised around the write for the same
		/// reason in the other direction.
		/// </summary>
		void m_textEditor_SourceChanged(object sender, EventArgs e)
		{
			if(!suspendHtmlUpdate)
			{
				suspendTextUpdate = true;
				htmlEditor.Document.GetBody().SetInnerHTML(m_textEditor.Source);
				OnDataChange();
				suspendTextUpdate = false;
			}
		}

		/// <summary>
		/// Ctrl plus wheel, with no mouse button held, changes zoom by one step per event. A
		/// negative delta raises m_lastZoom, and a positive one lowers it but never below 1.
		/// Starting at 1, two negative events give 3, and positive events then give 2, then 1, and
		/// then stop.
		/// </summary>
		private void Control_MouseWheel(object sender, MouseEventArgs e)
		{
			HandledMouseEventArgs handledEvt = e as HandledMouseEventArgs;
			if(handledEvt != null && Control.ModifierKeys == Keys.Control && handledEvt.Button == MouseButtons.None && handledEvt.Delta != 0)
			{
				if(handledEvt.Delta < 0)
				{
					m_lastZoom++;
					htmlEditor.Zoom(m_lastZoom);
				}
				else if(handledEvt.Delta > 0)
				{
					if(m_lastZoom > 1)
					{
						m_lastZoom--;
						htmlEditor.Zoom(m_lastZoom);
					}
				}

			}
		}

		private static void htmlEditor_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Called by KeysHandlerDesigner after the editor has handled a key up; replays the last
		/// key recorded by htmlEditor_KeyUp.
		/// </summary>
		internal void AfterKeyPress()
		{
			if(keyLast != 0)
				AfterKeyPress(keyLast);
		}

		/// <summary>
		/// While the completion list is showing, arrow keys move its selection within bounds
		/// instead of moving the caret. Otherwise Shift+Insert pastes and Shift+Delete cuts.
		/// </summary>
		private void htmlEditor_KeyDown(object sender, KeyEventArgs e)
		{
			if(m_intelliPromptControl.Visible)
			{
				// Right and Left act the same as Down and Up.
				if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
				{
					if(m_intelliPromptControl.SelectedIndex < m_intelliPromptControl.Items.Count - 1)
					{
						m_intelliPromptControl.SelectedIndex += 1;
					}
					e.Handled = true;
				}
				else if(e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
				{
					if(m_intelliPromptControl.SelectedIndex > 0)
						m_intelliPromptControl.SelectedIndex -= 1;
					e.Handled = true;
				}
			}
			else
			{
				if(e.KeyCode == Keys.Insert && e.Shift)
				{
					htmlEditor.Paste();
					e.Handled = true;
				}
				else if(e.KeyCode == Keys.Delete && e.Shift)
				{
					htmlEditor.Cut();
					e.Handled = true;
				}
			}
		}



		/// <summary>
		/// Handles completion keys on key up and records keyLast for AfterKeyPress.
		/// </summary>
		private void htmlEditor_KeyUp(object sender, KeyEventArgs e)
		{
			keyLast = (char)0;
			e.Handled = false;
			// Cleared on every key up and set again only when Return or Tab commits a completion,
			// so the designer suppresses just that one Enter.
			m_keysHandlerDesigner.SuppressEnter = false;
			if(m_intelliPromptControl.Visible)
			{
				m_keysHandlerDesigner.SuppressArrows = true;
				if(e.KeyCode == Keys.Back)
				{
					// Backspace trims the tracked word by one character.
					m_currentWord = m_currentWord.Length > 0 ? m_currentWord.Substring(0, m_currentWord.Length - 1) : string.Empty;
					// Closes the list once the trimmed word no longer fits the current depth:
					// empty at depth 0, two characters or fewer at depth 1 (e.g. "[[T" back to
					// "[["), or no period left at depth 2.
					if(m_currentWord.Length == 0 && m_promptDeep == 0 || (m_currentWord.Length <= 2 && m_promptDeep == 1) || (m_currentWord.IndexOf('.') < 0 && m_promptDeep == 2))
					{
						m_intelliPromptControl.Hide();
						m_promptDeep = 0;
						m_keysHandlerDesigner.SuppressArrows = false;
					}
				}
				else if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
				{
					m_keysHandlerDesigner.SuppressEnter = true;
					IntelliPromptSelected(UIServices.KB.CurrentKB);
					((IHTMLDocument4)htmlEditor.Document).focus();
					e.Handled = true;
				}
				else if(e.KeyValue < 48 || (e.KeyValue >= 58 && e.KeyValue <= 64) || (e.KeyValue >= 91 && e.KeyValue <= 96) || e.KeyValue > 122)
				{
					e.Handled = true;
					if(e.KeyCode == Keys.Escape)
					{
						m_intelliPromptControl.Hide();
					}
				}

			}
			else
			{
				m_keysHandlerDesigner.SuppressArrows = false;
				if(e.KeyCode == Keys.Back)
				{
					m_currentWord = string.Empty;
				}
				else if(e.KeyCode == Keys.Space && e.Control && m_intelliPromptControl.Items.Count > 0)
				{
					m_intelliPromptControl.Show();
					e.Handled = true;
				}
			}

			if(e.KeyValue != 46)
			{
				if(e.KeyCode == Keys.Back)
				{
					AfterKeyPress('\b');
				}
				else if(e.KeyCode == Keys.Delete && e.Control)
				{
					htmlEditor.Cut();
				}
				else if(e.KeyCode == Keys.Insert && e.Control)
				{
					htmlEditor.Paste();
				}
			}

			// Delete records nothing, the period key records '.', an unshifted open bracket
			// records '[', and any other key records its key value cast to a char.
			keyLast = e.KeyCode == Keys.Delete ? (char)0 : e.KeyCode == Keys.OemPeriod ? '.' : (e.KeyCode == Keys.OemOpenBrackets && !e.Shift) ? '[' : (char)e.KeyValue;
		}

		void AfterKeyPress(char keyChar)
		{
			AfterKeyPress(keyChar, null);
		}

		/// <summary>
		/// Reacts to a key after it reaches the document. '}' checks whether the last 8 characters
		/// read "{{code}}" in any case and pastes a code block over them. '[' opens the prefix list
		/// when the last two characters are "[[". '.' commits any open list, works out the word
		/// after the last "[[" and opens the object list. Any other key, while the list is open,
		/// extends m_currentWord and selects the first matching item. currentWord, when given,
		/// replaces the word read from the document.
		/// </summary>
		void AfterKeyPress(char keyChar, string currentWord)
		{
			if(keyChar == '}' || keyChar == '[' || keyChar == '.')
			{
				IHTMLTxtRange range = htmlEditor.GetTextRange();
				if(range == null) return;
				if(keyChar == '}')
				{
					if(range.MoveStart("character", -8) != -1)
					{
						string findText = range.GetText().ToLower();
						switch(findText)
						{
							case "{{code}}":
								// The range spans the typed "{{code}}", so pasting replaces it
								// with the snippet.
								PasteHtml(range, HtmlSnippets.CodeBlock());
								break;
							default:
								return;
						}
					}
				}
				else if(keyChar == '[')
				{
					if(range.MoveStart("character", -2) != -1)
					{
						m_currentWord = range.GetText();
					}
					if(m_currentWord == "[[")
					{
						ShowIntelliTips();
						m_promptDeep = 1;
						return;
					}
					m_currentWord = string.Empty;
				}
				else if(keyChar == '.')
				{
					if(m_intelliPromptControl.Visible)
					{
						if(m_intelliPromptControl.SelectedItem != null)
						{
							IntelliPromptItem item = (IntelliPromptItem)m_intelliPromptControl.SelectedItem;
							m_promptRange.SetText(item.Text);
						}
						m_intelliPromptControl.Hide();
						m_promptDeep = 0;
					}
					if(currentWord != null)
					{
						m_currentWord = currentWord;
					}
					else
					{
						// Extends the range back to the start of the text to find the last "[["
						// before the caret.
						range.MoveStart("textedit", -1);
						m_currentWord = range.GetText();
						if(m_currentWord != null && m_currentWord.LastIndexOf("[[") >= 0)
						{
							// Keeps only what follows the last "[[", so "see [[P" gives "P". If
							// the word lacks a trailing period, one is appended to the word and
							// written through m_promptRange.
							m_currentWord = m_currentWord.Substring(m_currentWord.LastIndexOf("[[") + 2);
							if(!m_currentWord.EndsWith("."))
							{
								m_currentWord = m_currentWord + keyChar;
								m_promptRange.SetText(keyChar.ToString());
							}
						}
						else
						{
							m_currentWord = string.Empty;
						}
					}
					if(!string.IsNullOrEmpty(m_currentWord))
					{
						ShowIntelliTips();
						m_promptDeep = 2;
						return;
					}
				}
			}
			else if(m_intelliPromptControl.Visible && keyChar != '\b' && keyChar != '\n' && keyChar != '\r' && keyChar != '\t' && keyChar != '.')
			{
				m_currentWord += keyChar.ToString();
				// ']' or '|' ends the link, so the list closes and arrows are released.
				if(keyChar == ']' || keyChar == '|')
				{
					m_currentWord = string.Empty;
					m_intelliPromptControl.Hide();
					m_keysHandlerDesigner.SuppressArrows = false;
					return;
				}
				// Filters on what follows the first period, or on the word minus its first two
				// characters: "[[Ab" filters on "ab", and "P.Cu" on "cu".
				string text = m_currentWord.ToLower();
				if(text.IndexOf('.') > 0)
					text = text.Substring(text.IndexOf('.') + 1);
				else
					text = text.Length >= 2 ? text.Substring(2).ToLower() : text;

				for(int i = 0; i < m_intelliPromptControl.Items.Count; i++)
				{
					if(m_intelliPromptControl.Items[i].ToString().ToLower().StartsWith(text))
					{
						m_intelliPromptControl.SelectedIndex = i;
						return;
					}
				}
			}
		}

		/// <summary>
		/// A click moves the caret away from the typed word, so completion is reset.
		/// </summary>
		private void htmlEditor_MouseDown(object sender, MouseEventArgs e)
		{
			m_currentWord = string.Empty;
			m_intelliPromptControl.Hide();
			m_keysHandlerDesigner.SuppressArrows = false;
		}

		private void htmlEditor_ShowContextMenu(object sender, MouseEventArgs e)
		{
			Point ptScreen = htmlEditor.PointToScreen(e.Location);
			UIServices.Menu.ShowContextMenu(OwnerPackage.Guid, "DocumentationEditContext", ptScreen);
		}


		/// <summary>
		/// Opens the list below the caret, offset by twice the current font height plus 12 pixels,
		/// or 10 plus 12 when the font is unknown. Nothing happens if the list is already open, the
		/// caret location is unavailable or the fill yields no items. The caret range is kept in
		/// m_promptRange for the later insertion, and arrows are suppressed so they drive the list.
		/// </summary>
		private void ShowIntelliTips()
		{
			if(!m_intelliPromptControl.Visible)
			{
				int height = 10;
				string fontName = htmlEditor.GetFontName();
				int fontSize = htmlEditor.GetFontSize();
				if(fontName != string.Empty && fontSize != -1)
				{
					using(Font font = new Font(fontName, fontSize))
					{
						height = font.Height * 2;
					}
				}
				Point ptLocation;
				if(htmlEditor.GetCaretLocation(out ptLocation))
				{
					ptLocation = htmlEditor.PointToScreen(ptLocation);
					Point ptIntelli = new Point(ptLocation.X, ptLocation.Y + height + 12);

					FillIntelliItems();
					if(m_intelliPromptControl.Items.Count > 0)
					{
						m_intelliPromptControl.Location = ptIntelli;
						m_intelliPromptControl.Show();
						m_promptRange = htmlEditor.GetTextRange();
						m_keysHandlerDesigner.SuppressArrows = true;
						m_intelliPromptControl.SelectedIndex = 0;
					}
				}
			}
		}

		/// <summary>
		/// Fills the list from m_currentWord. A word containing "[[" but no period lists every
		/// object type prefix. A word with a period lists objects of the type named before the
		/// first period, via IntelliPromptLoader.
		/// </summary>
		private void FillIntelliItems()
		{
			m_intelliPromptControl.Items.Clear();
			m_intelliPromptControl.ItemHeight = 17;
			if(m_currentWord.Contains("[[") && !m_currentWord.Contains("."))
			{
				KBObjectDescriptor[] listDescriptor = KBObjectTypeMapper.Descriptors;
				Array.Sort(listDescriptor, KBObjectTypeMapper.Comparer);
				foreach(KBObjectDescriptor descriptor in listDescriptor)
				{
					Bitmap icon = descriptor.Bitmap;
					m_intelliPromptControl.Items.Add(new IntelliPromptItem(descriptor.Prefix, icon));
				}
			}
			else if(m_currentWord.Contains("."))
			{
				// For "P.A.B." the prefix is "P", and because there is a second period the module
				// name is "A.B" once the trailing period is dropped. With a single period the name
				// stays empty. If Module.Get returns null, the model's root module is used
				// instead.
				string prefix = m_currentWord.Substring(0, m_currentWord.IndexOf('.'));
				string qualifiedNameText = string.Empty;
				if(m_currentWord.LastIndexOf('.') != m_currentWord.IndexOf('.'))
				{
					qualifiedNameText = m_currentWord.Substring(m_currentWord.IndexOf('.') + 1);
					if(qualifiedNameText.Length > 1)
					{
						qualifiedNameText = qualifiedNameText.Substring(0, qualifiedNameText.Length - 1);
						qualifiedNameText = qualifiedNameText.Replace('.', '.');
					}
				}
				Module module = Module.Get(UIServices.KB.CurrentModel, new QualifiedName(qualifiedNameText));
				if(module == null)
				{
					module = UIServices.KB.CurrentModel.RootModule;
				}
				KBObjectDescriptor descriptor = KBObjectTypeMapper.GetDescriptorFromPrefix(prefix);
				if(descriptor != null)
				{
					IntelliPromptLoader.Load(m_intelliPromptControl, UIServices.KB.CurrentModel, module, descriptor);
				}
			}
			// Short lists are sized to their items: 5 items of 17 pixels (85 < 200) get (17 + 2) *
			// 5 + 5 = 100 pixels, while 12 items (204) get the INTELLI_HEIGHT cap of 200.
			if(m_intelliPromptControl.Items.Count > 0 && m_intelliPromptControl.Items.Count * m_intelliPromptControl.ItemHeight < INTELLI_HEIGHT)
			{
				m_intelliPromptControl.Height = (m_intelliPromptControl.ItemHeight + 2) * m_intelliPromptControl.Items.Count;
				m_intelliPromptControl.Height += 5;
			}
			else
			{
				m_intelliPromptControl.Height = INTELLI_HEIGHT;
			}
		}

		private static void htmlEditor_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
		}

		/// <summary>
		/// Runs once the document has loaded. Only then can the body take the page content, text
		/// editor updates be applied and the key designer be attached.
		/// </summary>
		private void htmlEditor_ReadyStateComplete(object sender, EventArgs e)
		{
			suspendHtmlUpdate = false;
			htmlEditor.Document.GetBody().SetInnerHTML(m_currentPage.EditableContent);
			htmlEditor.SetThemeCss(System.IO.Path.Combine(Directories.ResourcesDirectory, "theme.css"));
			m_keysHandlerDesigner = new KeysHandlerDesigner(this);
			htmlEditor.SetEditDesigner(m_keysHandlerDesigner);
		}

		private void htmlEditor_ContentChanged(object sender, EventArgs args)
		{
			OnDataChange();
		}



		/// <summary>
		/// Dragged objects become "[[type.name]]" links joined by commas and placed at the drop
		/// point; two objects give "[[T.A]],[[T.B]]" once the trailing comma is cut. Text in the
		/// wiki-text format is pasted as it is. If that text is an unfinished link such as "[[P.",
		/// the object list is opened on the next idle cycle.
		/// </summary>
		private void htmlEditor_DragDrop(object sender, DragEventArgs e)
		{
			Point ptScreen = new Point(e.X, e.Y);
			if(UIServices.DragAndDrop.HasObjects(e.Data))
			{
				string textOfLinks = string.Empty;
				foreach(KBObject kbObject in UIServices.DragAndDrop.GetObjects(e.Data))
				{
					textOfLinks += string.Format("[[{0}.{1}]],", KBObjectTypeMapper.GetWikiType(kbObject), kbObject.Name);
					e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
				}
				if(textOfLinks != string.Empty)
				{
					textOfLinks = textOfLinks.Substring(0, textOfLinks.Length - 1);
					PasteHtmlAtScreenPoint(ptScreen, textOfLinks);
				}
			}
			else if(e.Data.GetDataPresent("Genexus.WikiText"))
			{
				string text = e.Data.GetData("Genexus.WikiText").ToString();
				PasteHtmlAtScreenPoint(ptScreen, text);
				if(text.EndsWith(".") && text.StartsWith("[["))
				{
					((IHTMLDocument4)htmlEditor.Document).focus();
					// Attaches the idle handler only once; a second drop before it runs just
					// replaces the pending text.
					if(m_ShowItelliTips == null)
						Application.Idle += new EventHandler(Application_Idle);
					m_ShowItelliTips = text.Substring(2);

				}


				e.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// Runs once: opens the object list for the dropped text, then clears the pending text and
		/// detaches itself, which works with a new delegate because delegates compare by target and
		/// method.
		/// </summary>
		void Application_Idle(object sender, EventArgs e)
		{
			AfterKeyPress('.', m_ShowItelliTips);
			m_ShowItelliTips = null;
			Application.Idle -= new EventHandler(Application_Idle);
		}

		/// <summary>
		/// Converts the screen point to editor coordinates and moves a body range there before
		/// pasting.
		/// </summary>
		private void PasteHtmlAtScreenPoint(Point ptScreen, string html)
		{
			Point ptHtmlEditor = htmlEditor.PointToClient(ptScreen);
			IHtmlBodyElement body = (IHtmlBodyElement)htmlEditor.Document.GetBody();
			IHTMLTxtRange range = body.createTextRange();
			range.MoveToPoint(ptHtmlEditor.X, ptHtmlEditor.Y);
			PasteHtml(range, html);
		}

		/// <summary>
		/// Collapses the range to its end and selects it, which leaves the caret after the pasted
		/// HTML.
		/// </summary>
		private static void PasteHtml(IHTMLTxtRange range, string html)
		{
			range.PasteHTML(html);
			range.Collapse(false);
			range.Select();
		}

		/// <summary>
		/// Copies the body HTML into the page only when it differs. Both sides have CRLF turned
		/// into LF first, so a change in line endings alone raises no WikiDataChanged.
		/// </summary>
		private void OnDataChange()
		{
			string body = htmlEditor.Document.GetBody().GetInnerHTML();
			if(body == null) return;
			body = body.Replace("\r\n", "\n");
			string text = m_currentPage.EditableContent.Replace("\r\n", "\n");
			if(text != body)
			{
				m_currentPage.EditableContent = body;
				if(WikiDataChanged != null)
					WikiDataChanged(this, new WikiEventArgs(m_CurrentDoc, null));
			}
		}

		/// <summary>
		/// Unlike OnDataChange, writes the body unconditionally and always raises the event.
		/// </summary>
		private void Save()
		{
			m_currentPage.EditableContent = htmlEditor.Document.GetBody().GetInnerHTML();
			if(WikiDataChanged != null)
			{
				WikiEventArgs args = new WikiEventArgs(m_CurrentDoc, null);
				WikiDataChanged(this, args);
			}
		}

		private bool IsDirty
		{
			get
			{
				return m_isDirty;
			}
		}

		public override event OnWikiDataChanged WikiDataChanged;


		#region IView Members

		public override bool Navigable
		{
			get
			{
				return m_navigable;
			}
			set
			{
				m_navigable = value;
			}
		}

		public override Icon Icon
		{
			get { return Resources.Icons.editpage; }
		}

		public override bool IsVisible
		{
			get { return m_Visible ?? true; }
		}

		public override Control ViewControl
		{
			get
			{
				return this;
			}
		}

		public override string Title
		{
			get { return Resources.Strings.Edit; }
		}

		public override string Name
		{
			get { return "Edit"; }
		}

		internal void SetVisible(bool visible)
		{
			m_Visible = visible;
		}

		/// <summary>
		/// Loads the page into the design editor and the document's content into the text editor.
		/// When the document has a part, the text editor's configuration is set from the part's
		/// object type and part type before LoadConfiguration runs.
		/// </summary>
		public override bool SetDocumentation(IDocumentation doc)
		{
			m_CurrentDoc = doc;
			m_currentPage = GetPageFromDocumentation(doc);
			htmlEditor.SetInnerHtml(m_currentPage.EditableContent);
			if(doc.Part != null)
			{
				m_textEditor.SetConfiguration(doc.Part.KBObject.Type, doc.Part.Type);
			}
			m_textEditor.LoadConfiguration();
			m_textEditor.Source = doc.EditableContent;

			return true;
		}


		/// <summary>
		/// CancelEdit is accepted with no action, and the save commands write the page. Anything
		/// else goes to the design editor when tab 0 is selected, or to the text editor for any
		/// other tab.
		/// </summary>
		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if(cmdKey.Name == "CancelEdit")
				return true;
			if(cmdKey.Name == "SaveWikiPage" || cmdKey == CommandKeys.Core.Save)
			{
				Save();
				return true;
			}
			int selectedIndex = ultraTabControl1.SelectedTab.Index;
			if(selectedIndex == 0)
			{
				if(htmlEditor.Exec(cmdKey, commandData))
					return true;
			}
			else
			{
				return m_textEditor.Exec(cmdKey, commandData);
			}
			return false;
		}

		/// <summary>
		/// Mirrors Exec. Cancel is always enabled, and Save is enabled only when IsDirty holds and
		/// the part's object is not read-only. Other commands are queried on the editor of the
		/// selected tab, or return false when no tab is selected.
		/// </summary>
		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus state)
		{
			if(cmdKey.Name == "CancelEdit")
			{
				state.State = CommandState.Enabled;
				state.Text = CaldaTro.UI.Resources.Strings.Cancel;
				return true;
			}
			if(cmdKey.Name == "SaveWikiPage" || cmdKey == CommandKeys.Core.Save)
			{
				state.Text = CaldaTro.UI.Resources.Strings.Save;
				state.State = IsDirty && !m_CurrentDoc.Part.KBObject.IsReadOnly ? CommandState.Enabled : CommandState.Disabled;
				return true;
			}
			if(ultraTabControl1.SelectedTab != null)
			{
				int selectedIndex = ultraTabControl1.SelectedTab.Index;
				if(selectedIndex == 0)
				{
					if(htmlEditor.QueryState(cmdKey, commandData, ref state))
						return true;
				}
				else
				{
					return m_textEditor.QueryState(cmdKey, commandData, ref state);
				}
			}
			return false;
		}

		public override bool SetFocus()
		{
			return htmlEditor.Focus();
		}

		#endregion

		/// <summary>
		/// Switching to the HTML tab copies the design body into the text editor. suspendHtmlUpdate
		/// is raised so the resulting SourceChanged is not written back to the body. This is
		/// skipped while the text editor is itself updating the body.
		/// </summary>
		private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if(!this.suspendTextUpdate && e.Tab == this.ultraTab2)
			{
				this.suspendHtmlUpdate = true;
				this.m_textEditor.Source = htmlEditor.Document.GetBody().GetInnerHTML();
				this.suspendHtmlUpdate = false;
			}
		}

		#region IToolboxItemsDescriptor Members

		/// <summary>
		/// Built once by InitToolBox in the constructor.
		/// </summary>
		public ICategoryDescriptor[] Categories
		{
			get { return m_toolBoxCategories; }
		}

		public IToolboxItem DefaultItem
		{
			get { return null; }
		}

		#endregion

		#region ISelectionContainer.

		public object Context
		{
			get { return null; }
		}

		event EventHandler ISelectionContainer.SelectionChanged
		{
			add{ _SelectionChanged += value; }
			remove{ _SelectionChanged -= value; }
		}

		protected void TriggerSelectionChanged()
		{
			if(_SelectionChanged != null)
				_SelectionChanged.Invoke(this, new EventArgs());
		}

		private WrapperManager _WrapperManager;
		/// <summary>
		/// Wraps each selected HTML element for property editing, creating the WrapperManager on
		/// first use for the current part's object. Elements are skipped when null or when the
		/// document has no part, so the result can hold fewer items than Count.
		/// </summary>
		public System.Collections.ICollection SelectedObjects
		{
			get
			{
				int count = htmlEditor.SelectedCount;
				ArrayList array = new ArrayList(count);
				for(int i = 0; i < count; i++)
				{
					IHTMLElement htmlElement = htmlEditor.SelectedItem(i);
					if(htmlElement != null && m_CurrentDoc.Part != null)
					{
						if(_WrapperManager == null)
							_WrapperManager = new WrapperManager(htmlEditor, m_CurrentDoc.Part.KBObject);
						array.Add(new Jalnora.Packages.Editors.Web.PropertyAdapters.HtmlTagAdap(_WrapperManager.Get(htmlElement)));
					}
				}
				return array;
			}

		}

		public int Count
		{
			get
			{
				return htmlEditor.SelectedCount;
			}
		}

		/// <summary>
		/// First entry of SelectedObjects, or null when it is empty; builds the whole collection to
		/// get it.
		/// </summary>
		public object SelectedObject
		{
			get
			{
				IEnumerator enumerator = SelectedObjects.GetEnumerator();
				return enumerator.MoveNext() ? enumerator.Current : null;
			}
		}

		public System.Collections.ICollection ObjectsToSave
		{
			get { return null; }
		}

		public virtual bool KeepSelection
		{
			get { return false; }
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab 1 "Design" hosts htmlEditor and tab 2 "HTML" hosts m_textEditor. Exec and QueryState
		/// rely on the design tab being at index 0, and the tab-change handler compares against
		/// ultraTab2.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.htmlEditor = new HtmlEditor();
			this.m_textEditor = new StandaloneTextEditor();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.htmlEditor);
			this.ultraTabPageControl1.Location = new Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new Size(398, 324);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.m_textEditor);
			this.ultraTabPageControl2.Location = new Point(23, 1);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new Size(398, 324);
			// 
			// htmlEditor
			// 
			this.htmlEditor.ClickedElementId = null;
			this.htmlEditor.Location = new Point(0, 0);
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.Size = new Size(212, 393);
			this.htmlEditor.TabIndex = 0;
			this.htmlEditor.Dock = DockStyle.Fill;
			// 
			// m_textEditor
			// 
			this.m_textEditor.AllowDrop = true;
			this.m_textEditor.AutoScroll = true;
			this.m_textEditor.ConfigName = "Default";
			this.m_textEditor.Dock = DockStyle.Fill;
			this.m_textEditor.LanguageInfo = null;
			this.m_textEditor.Location = new Point(218, 3);
			this.m_textEditor.Modified = false;
			this.m_textEditor.Name = "m_textEditor";
			this.m_textEditor.OutliningButtonVisible = true;
			this.m_textEditor.Size = new Size(291, 378);
			this.m_textEditor.SmartIndentButtonVisible = true;
			this.m_textEditor.Source = "";
			this.m_textEditor.TabIndex = 0;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Dock = DockStyle.Fill;
			this.ultraTabControl1.Location = new Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new Size(424, 328);
			this.ultraTabControl1.TabIndex = 0;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftBottom;
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
			this.ultraTabControl1.AllowTabClosing = false;
			this.ultraTab1.TabPage = this.ultraTabPageControl1;
			this.ultraTab1.Text = "Design";
			this.ultraTab2.TabPage = this.ultraTabPageControl2;
			this.ultraTab2.Text = "HTML";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				this.ultraTab1,
				this.ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new Size(398, 324);
			// 
			// EditorView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ultraTabControl1);
			this.Name = "EditorView";
			this.Size = new Size(512, 426);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Edit designer attached to the HTML editor, so the view can filter keys before the editor
		/// acts on them and learn when a key up has been processed. The completion logic in the
		/// view sets its two flags.
		/// </summary>
		class KeysHandlerDesigner : IHTMLEditDesigner, IDisposable
		{
			EditorView m_editor;

			bool m_suppressArrows;
			bool m_suppressEnter;

			public KeysHandlerDesigner(EditorView editor)
			{
				m_editor = editor;
			}

			void IDisposable.Dispose()
			{
				m_editor = null;
			}


			public bool SuppressArrows
			{
				set { m_suppressArrows = value; }
			}

			public bool SuppressEnter
			{
				set { m_suppressEnter = value; }
			}

			#region IHTMLEditDesigner Members
			const int DISPID_EVMETH_ONKEYDOWN = -602;
			const int DISPID_EVMETH_ONKEYUP = -603;

			/// <summary>
			/// After a key up has been handled, lets the view replay the last key through
			/// AfterKeyPress; after Dispose it does nothing.
			/// </summary>
			public int PostEditorEventNotify(int dispId, IHTMLEventObj eventObj)
			{
				if(m_editor != null && dispId == DISPID_EVMETH_ONKEYUP)
				{
					m_editor.AfterKeyPress();
				}
				return 1;
			}

			public int PostHandleEvent(int dispId, IHTMLEventObj eventObj)
			{
				return 1;
			}

			/// <summary>
			/// Returning 0 (S_OK) marks the event handled, so the editor skips its default action,
			/// while 1 (S_FALSE) lets the editor proceed. Arrow key downs are swallowed while the
			/// completion list is open, and so is the Return key up that committed a completion.
			/// </summary>
			public int PreHandleEvent(int dispId, IHTMLEventObj eventObj)
			{
				if(dispId == DISPID_EVMETH_ONKEYDOWN)
				{
					if(eventObj.keyCode >= 37 && eventObj.keyCode <= 40 && m_suppressArrows) //Left, Up, Right, Down
						return 0;
				}
				else if(dispId == DISPID_EVMETH_ONKEYUP)
				{
					if(eventObj.keyCode == 13 && m_suppressEnter) // Return
						return 0;
				}
				return 1;
			}

			public int TranslateAccelerator(int dispId, IHTMLEventObj eventObj)
			{
				return 1;
			}


			#endregion
		}

	}
}
