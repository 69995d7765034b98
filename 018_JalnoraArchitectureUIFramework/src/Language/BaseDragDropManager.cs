/*
 * Handles drag and drop into a code document. DragEnter picks the drag effect. GetDragDropOptions
 * lists the ways the dragged data can be dropped. PerformDrop turns the data into a DropResult
 * holding a text or a snippet path. Every step checks both what the data carries (a file list,
 * plain text or knowledge-base objects from UIServices.DragAndDrop) and whether the caller's
 * supportedTypes allow it. The nested DragDropOptions and DragDropTypes classes supply the shared
 * option instances and type names all of these compare against.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.Language;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using System.Collections;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class BaseDragDropManager : IDragDropManager
	{
		#region IDragDropManager
		public virtual void DragEnter(DragEventArgs e, string[] supportedTypes)
		{
			// Files are accepted when either Text or SnippetFile is supported. Text needs Text
			// support plus plain text or dragged objects.
			bool canDropFiles = DragDropTypes.IsAnySuppported(new string[] { DragDropTypes.Text, DragDropTypes.SnippetFile }, supportedTypes) && e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop);
			bool canDropText = DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes) && (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text) || UIServices.DragAndDrop.HasObjects(e.Data));

			if (canDropFiles || canDropText)
			{
				bool allowedCopy = ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy);

				// KeyState bit 8 is the Ctrl key, so Copy is forced
				// only when it is down. Otherwise Move is preferred over Copy.
				if (allowedCopy && ((e.KeyState & 8) == 8))
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
				else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Move;
				}
				else if (allowedCopy)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
			}
			else
			{
				e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
		}
		/// <summary>
		/// Options are yielded lazily in a fixed order: Snippet, then FilePath, then ObjectName or
		/// Text. A file drop can therefore offer both Snippet and FilePath.
		/// </summary>
		public virtual IEnumerable<DragDropOption> GetDragDropOptions(DragEventArgs e, string[] supportedTypes)
		{
			if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
			{
				string[] files = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as string[];

				if (files != null && files.Length > 0)
				{
					// Only the first file's extension is checked. The ToLower call makes
					// ".SNIPPET" match as well.
					if (DragDropTypes.IsSuppported(DragDropTypes.SnippetFile, supportedTypes) && Path.GetExtension(files[0]).ToLower() == ".snippet")
					{
						yield return DragDropOptions.Snippet;
					}

					if (DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
					{
						yield return DragDropOptions.FilePath;
					}
				}
			}

			if (DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
			{
				// Dragged objects take precedence over plain text, so ObjectName and Text are
				// never offered together.
				if (UIServices.DragAndDrop.HasObjects(e.Data))
				{
					yield return DragDropOptions.ObjectName;
				}
				else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text))
				{
					yield return DragDropOptions.Text;
				}
			}
		}
		/// <summary>
		/// Takes the first option in the same precedence order that GetDragDropOptions yields, and
		/// returns null when nothing applies. A file list that is neither an accepted snippet nor
		/// droppable as text falls through to the object and text checks.
		/// </summary>
		public virtual DropResult PerformDrop(DragEventArgs e, string[] supportedTypes, ICodeDocument document)
		{
			if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
			{
				string[] files = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as string[];

				if (files != null && files.Length > 0)
				{
					if (DragDropTypes.IsSuppported(DragDropTypes.SnippetFile, supportedTypes) && Path.GetExtension(files[0]).ToLower() == ".snippet")
					{
						return PerformDrop(e, supportedTypes, document, DragDropOptions.Snippet);
					}
					else if (DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
					{
						return PerformDrop(e, supportedTypes, document, DragDropOptions.FilePath);
					}
				}
			}

			if (DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
			{
				if (UIServices.DragAndDrop.HasObjects(e.Data))
				{
					return PerformDrop(e, supportedTypes, document, DragDropOptions.ObjectName);
				}
				else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text))
				{
					return PerformDrop(e, supportedTypes, document, DragDropOptions.Text);
				}
			}
			return null;
		}
		/// <summary>
		/// Every branch checks again that the data is present and the type is supported. An option
		/// that doesn't fit the current drag therefore gives null instead of throwing.
		/// </summary>
		public virtual DropResult PerformDrop(DragEventArgs e, string[] supportedTypes, ICodeDocument document, DragDropOption option)
		{
			if (DragDropOptions.FilePath.Equals(option))
			{
				if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
				{
					string[] files = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as string[];

					if (files != null && files.Length > 0)
					{
						// All paths are joined by newlines. For example, ["a.txt", "b.txt"]
						// becomes "a.txt\nb.txt".
						return new DropResult(string.Join("\n", files), DragDropTypes.Text);
					}
				}
			}
			else if (DragDropOptions.Snippet.Equals(option))
			{
				if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && DragDropTypes.IsSuppported(DragDropTypes.SnippetFile, supportedTypes))
				{
					string[] files = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as string[];

					if (files != null && files.Length > 0 && Path.GetExtension(files[0]).ToLower() == ".snippet")
					{
						// Only the first file is used as the snippet path; any further files are
						// ignored.
						return new DropResult(files[0], DragDropTypes.SnippetFile);
					}
				}
			}
			else if (DragDropOptions.ObjectName.Equals(option))
			{
				if (UIServices.DragAndDrop.HasObjects(e.Data) && DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
				{
					IEnumerator<KBObject> iter = UIServices.DragAndDrop.GetObjects(e.Data).GetEnumerator();

					// A drag that claims objects but yields none gives null. Otherwise the object
					// names are joined by newlines, as for file paths.
					if (!iter.MoveNext())
					{
						return null;
					}

					StringBuilder sb = new StringBuilder(iter.Current.Name);

					while (iter.MoveNext())
					{
						sb.AppendFormat("\n{0}", iter.Current.Name);
					}

					return new DropResult(sb.ToString(), DragDropTypes.Text);
				}
			}
			else if (DragDropOptions.Text.Equals(option))
			{
				if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text) && DragDropTypes.IsSuppported(DragDropTypes.Text, supportedTypes))
				{
					// The raw text data object is passed on unconverted.
					return new DropResult(e.Data.GetData(System.Windows.Forms.DataFormats.Text), DragDropTypes.Text);
				}
			}
			return null;
		}
		#endregion
		#region Nested Classes
		/// <summary>
		/// Each option is a single shared instance that the PerformDrop methods compare with
		/// Equals. The protected constructor and fields are reachable only from derived classes.
		/// </summary>
		public abstract class DragDropOptions
		{
			public static DragDropOption FilePath { get { return m_FilePath; } }
			public static DragDropOption Snippet { get { return m_Snippet; } }
			public static DragDropOption ObjectName { get { return m_ObjectName; } }
			public static DragDropOption Text { get { return m_Text; } }

			protected DragDropOptions() { }

			protected static DragDropOption m_FilePath = new DragDropOption(new Guid("58f59511-52ef-49e5-920d-86bd54bcf525"), "File path");
			protected static DragDropOption m_Snippet = new DragDropOption(new Guid("5644fcf9-92bc-4f50-b03d-45c3ac9fc3b4"), "Snippet");
			protected static DragDropOption m_ObjectName = new DragDropOption(new Guid("b70c0ef7-07d2-4b82-a7df-5430fdc5f83b"), "Name");
			protected static DragDropOption m_Text = new DragDropOption(new Guid("28182AF5-8A61-4a7d-BA91-27827AAC7957"), "Text");
		}

		/// <summary>
		/// Types of data that has support: 
		/// Text, Snippet and SnippetFile.
		/// </summary>
		public abstract class DragDropTypes
		{
			#region Enumeration
			private const string m_Text = "Text";
			private const string m_Snippet = "Snippet";
			private const string m_SnippetFile = "SnippetFile";
			#endregion

			#region Properties
			public static string Text { get { return m_Text; } }
			public static string Snippet { get { return m_Snippet; } }
			public static string SnippetFile { get { return m_SnippetFile; } }
			#endregion
			#region Methods
			/// <summary>
			/// The match is exact and case-sensitive. A null or empty type, or a null list, gives
			/// false.
			/// </summary>
			public static bool IsSuppported(string type, string[] supportedTypes)
			{
				if (string.IsNullOrEmpty(type) || supportedTypes == null)
				{
					return false;
				}

				foreach (string t in supportedTypes)
				{
					if (type.Equals(t))
					{
						return true;
					}
				}
				return false;
			}
			/// <summary>
			/// Returns true when the two arrays have any entry in common. Because every pair is
			/// compared with the same equality, swapping the arguments gives the same answer.
			/// </summary>
			public static bool IsAnySuppported(string[] types, string[] supportedTypes)
			{
				if (types == null || supportedTypes == null)
				{
					return false;
				}

				foreach (string type in supportedTypes)
				{
					if (IsSuppported(type, types))
					{
						return true;
					}
				}
				return false;
			}
			#endregion
			#region Nested Types Declarations
			public class CodeSnippetDefinition
			{
				/// <summary>
				/// A named placeholder in a snippet with a default value and a tooltip.
				/// </summary>
				public class Declaration
				{
					private string m_Id;
					private string m_DefaultValue;
					private string m_Tooltip;

					public Declaration(string id, string defaultValue, string tooltip)
					{
						// An Id is required because equality and hashing depend on it alone.
						if (string.IsNullOrEmpty(id))
						{
							throw new Exception("CodeSnippetDeclaration Id can not be null or empty");
						}
						m_Id = id;
						m_DefaultValue = defaultValue == null ? string.Empty : defaultValue;
						m_Tooltip = tooltip == null ? string.Empty : tooltip;
					}

					public string Id { get { return m_Id; } }
					public string DefaultValue { get { return m_DefaultValue; } }
					public string Tooltip { get { return m_Tooltip; } }
					/// <summary>
					/// Two declarations with the same Id are equal even if their defaults or
					/// tooltips differ. The Declarations list does not itself drop such duplicates.
					/// </summary>
					public override bool Equals(object obj)
					{
						return obj is CodeSnippetDefinition.Declaration && this.Id.Equals((obj as CodeSnippetDefinition.Declaration).Id);
					}
					public override int GetHashCode()
					{
						return this.Id.GetHashCode();
					}
				}

				private string m_CodeText;
				private ICollection<Declaration> m_Declarations;

				public CodeSnippetDefinition() : this(string.Empty) { }

				public CodeSnippetDefinition(string codeText)
				{
					m_CodeText = codeText == null ? string.Empty : codeText;
					m_Declarations = new List<Declaration>();
				}
				public string CodeText
				{
					get { return m_CodeText; }
					// Assigning null is ignored and keeps the previous text. Like the constructor,
					// this keeps CodeText non-null.
					set
					{
						if (value != null)
						{
							m_CodeText = value;
						}
					}
				}
				/// <summary>
				/// Returns the stored list itself, so callers add declarations to it directly.
				/// </summary>
				public ICollection<Declaration> Declarations
				{
					get { return m_Declarations; }
				}
			}
			#endregion
		}
		#endregion
	}
}
