/*
 * Static helpers for form editors. They check a properties object's form type against the editor's
 * selected form class, and they repaint label and rect siblings that sit in front of a control.
 * They also move variables that form elements reference into the editing document's own variables
 * part, and keep a control's name in step with its attribute or variable reference. Variable
 * moving relies on a string key "objectKey@hashCode": GetKBObjectKey builds it, Decode parses it,
 * and GetVariablesPart uses it to find the source part. A static flag stops UpdateControlName from
 * acting on calls made while it is already running.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.UI.Framework.Editors;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Parts.Form;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.WinEditor.Controls.Windows;
using CaldaTro.Common.Objects;
using System.Text.RegularExpressions;

namespace Jalnora.WinEditor.Controls
{
	public class FormControlHelper
	{
		/// <summary>
		/// Captures the decimal number in names such as "[var:7]"; GetVariable uses it as the
		/// variable id when the reference holds no Variable object.
		/// </summary>
		static readonly Regex regexVar = new Regex(@"\[var:(\d+)\]");

		/// <summary>
		/// Both command keys share one Guid and differ only by name; UpdateControlName sends them
		/// to the editor through Exec.
		/// </summary>
		private static CommandKey m_UniqueNameCmdKey = new CommandKey(new Guid("{360986A7-8FA2-4e3a-B706-58300B296231}"), "UniqueName");
		public static CommandKey UniqueNameCmdKey { get { return m_UniqueNameCmdKey; } }

		private static CommandKey m_AddNameCmdKey = new CommandKey(new Guid("{360986A7-8FA2-4e3a-B706-58300B296231}"), "AddName");
		public static CommandKey AddNameCmdKey { get { return m_AddNameCmdKey; } }

		/// <summary>
		/// Reentry guard for UpdateControlName. It is static, so it is shared by every editor and
		/// control.
		/// </summary>
		private static bool m_UpdatingName = false;

		/// <summary>
		/// Returns true only when the editor is a form-part editor and the object's "FormType"
		/// string differs from the selected form class type's text (case-sensitive). Any other
		/// editor gives false.
		/// </summary>
		public static bool InvalidFormType(PropertiesObject propObj, BaseEditor editor)
		{
			if (editor is CaldaTro.Common.Parts.Form.IFormPartEditor)
			{
				string formType = propObj.GetPropertyValue<string>("FormType");
				string editorFormType = (editor as CaldaTro.Common.Parts.Form.IFormPartEditor).SelectedFormClass.Type.ToString();

				if (!formType.Equals(editorFormType))
					return true;
			}

			return false;
		}

		public static void InvalidateFrontControls(Control c)
		{
			// In WinForms, lower indexes in Controls are higher in z-order, so only controls in
			// front of c are checked. Of those, only label or rect controls whose bounds overlap c
			// are invalidated.
			int index = c.Parent.Controls.IndexOf(c);
			for (int i = 0; i < index; i++)
			{
				Control current = c.Parent.Controls[i];
				if (IsOwnerDraw(current))
				{
					if (current.Bounds.IntersectsWith(c.Bounds))
						current.Invalidate();
				}
			}
		}

		private static bool IsOwnerDraw(Control c)
		{
			return (c is LabelControl || c is RectControl);
		}

		public static bool MakeVariableAsLocal(object objectWithVariable, string propName, IGxDocument doc)
		{
			return MakeVariablesAsLocal(new object[] { objectWithVariable }, propName, doc);
		}

		/// <summary>
		/// Produces e.g. "K@12345". The hash part lets GetVariablesPart find an open object whose
		/// key id is 0.
		/// </summary>
		public static string GetKBObjectKey(KBObject kbObj)
		{
			return kbObj.Key + "@" + kbObj.GetHashCode();
		}

		/// <summary>
		/// Accepts "key" or "key@hash". Without a hash part, hashCode stays 0. Three or more parts,
		/// or an unparsable key or hash, give false.
		/// </summary>
		private static bool Decode(string keyStr, out EntityKey key, out int hashCode)
		{
			key = EntityKey.Empty;
			hashCode = 0;

			string[] keyAndHash = keyStr.Split('@');
			if (keyAndHash.Length < 1 || keyAndHash.Length > 2)
				return false;

			if (!EntityKey.TryParse(keyAndHash[0], out key))
				return false;

			if (keyAndHash.Length == 2 && !int.TryParse(keyAndHash[1], out hashCode))
				return false;

			return true;
		}

		private static VariablesPart GetVariablesPart(KBModel model, string keyStr)
		{
			EntityKey key;
			int docHashCode;
			if (!Decode(keyStr, out key, out docHashCode))
				return null;

			// An id of 0 cannot be looked up in the model, so open documents are searched by hash
			// code instead. Without a hash, null is returned.
			if (key.Id == 0)
			{
				if (docHashCode != 0)
				{
					//No se pudo obtener el objeto, fijarse en los documentos abiertos.
					foreach (KBObject kbObj in UIServices.DocumentManager.OpenedDocuments())
					{
						KBObjectPart part;
						if (kbObj.GetHashCode() == docHashCode && kbObj.Parts.TryGetValue(PartType.Variables, out part))
							return part as VariablesPart;
					}
				}

				return null;
			}

			KBObject parent = model.Objects.Get(key);
			if (parent == null)
				return null;

			// If the owning object is open, its document's variables part is used before the
			// object's stored part.
			IGxDocument doc;
			if (UIServices.DocumentManager.IsOpenDocument(parent, out doc))
			{
				IGxDocumentPart varPart = doc.GetDocumentPart(PartType.Variables);
				if (varPart != null)
					return varPart.Part as VariablesPart;
			}

			KBObjectPart varKBPart;
			if (parent.Parts.TryGetValue(CaldaTro.Common.PartType.Variables, out varKBPart))
				return varKBPart as VariablesPart;

			return null;
		}

		private static Variable GetVariable(KBModel model, string keyStr, AttributeVariableReference attVarRef)
		{
			VariablesPart part = GetVariablesPart(model, keyStr);
			if (part == null)
				return null;

			int variableId;
			// A resolved Variable's id is preferred. Otherwise the id is parsed from the name,
			// e.g. "[var:7]" gives 7. A name without that pattern yields null.
			Variable variable = attVarRef.TypedObject as Variable;
			if (variable != null)
				variableId = variable.Id;
			else
			{
				Match m = regexVar.Match(attVarRef.Name);
				if (!m.Success || m.Groups.Count < 2)
					return null;

				if (!int.TryParse(m.Groups[1].Value, out variableId))
					return null;
			}

			return part.GetVariable(variableId);
		}

		/// <summary>
		/// Returns true if any element's property was rewritten. Elements with no "KBObjectKey", or
		/// whose key equals this document's key, are skipped, since their variable is not from
		/// another object.
		/// </summary>
		public static bool MakeVariablesAsLocal(System.Collections.IEnumerable objectsWithVariable, string propName, IGxDocument doc)
		{
			KBModel model = doc.Object.Model;
			if (model == null)
				return false;

			IGxDocumentPart vDoc = doc.GetDocumentPart(PartType.Variables);
			if (vDoc == null)
				return false;

			VariablesPart vPart = vDoc.Part as VariablesPart;
			if (vPart == null)
				return false;

			using (ScopedModelObjectCache cache = new ScopedModelObjectCache())
			{
				bool modified, partModified = false, docModified = false;
				PropertiesObject propObj;
				AttributeVariableReference avref;

				string currentKeyStr = GetKBObjectKey(vPart.KBObject);

				foreach (object obj in objectsWithVariable)
				{
					propObj = obj as PropertiesObject;
					if (propObj != null)
					{
						avref = propObj.GetPropertyValue<AttributeVariableReference>(propName);
						if (avref != null && !avref.IsAttribute)
						{
							string variableKeyStr = propObj.GetPropertyValue<string>("KBObjectKey");
							if (variableKeyStr != null && !currentKeyStr.Equals(variableKeyStr))
							{
								Variable variable = GetVariable(model, variableKeyStr, avref);
								if (variable != null)
								{
									// MoveToPart returns the variable as it now lives in vPart;
									// the element's reference is replaced so that it points there.
									Variable newVariable = variable.MoveToPart(vPart, out modified);
									partModified |= modified;

									avref = new AttributeVariableReference(newVariable);

									propObj.SetPropertyValue(propName, avref);
									docModified = true;
								}
							}
						}
					}
				}

				// The variables part is invalidated and marked dirty only if MoveToPart reported a
				// change; docModified can be true without it.
				if (partModified)
				{
					vPart.OnInvalidate();
					vDoc.Dirty = true;
				}

				return docModified;
			}
		}

		/// <summary>
		/// A non-empty Name only records lastControlName. An empty Name or an AttID change renames
		/// the control: with no AttID the last name is restored; otherwise the editor proposes a
		/// unique name from the reference name without '&amp;', e.g. "&amp;Total" becomes "Total".
		/// Exceptions are swallowed, and the guard is then cleared.
		/// </summary>
		public static void UpdateControlName(IDesignControl control, BaseEditor editor, string name, object value, ref string lastControlName)
		{
			if (!m_UpdatingName && (name == "Name" || name == "AttID"))
			{
				if (name == "Name" && !string.IsNullOrEmpty((string)value))
				{
					lastControlName = (string)value;
					return;
				}

				m_UpdatingName = true;
				try
				{
					AttributeVariableReference att = control.Properties.GetPropertyValue<AttributeVariableReference>("AttID");
					if (att == null)
					{
						if (!string.IsNullOrEmpty(lastControlName))
							control.Properties.SetPropertyValue("Name", lastControlName);
					}
					else
					{
						List<object> cmdData = new List<object>();
						cmdData.Add(att.Name.Replace("&", ""));

						CommandData data = new CommandData(cmdData.ToArray());

						if (!control.Properties.GetPropertyDescriptor("Name").IsReadOnly)
						{
							// The result is compared with value by object reference. When the
							// command succeeds with a different result, the control takes that
							// name and, if it is non-null, AddName registers it. A read-only Name
							// is only registered.
							if (editor.Exec(FormControlHelper.UniqueNameCmdKey, data) && data.Parameters[0] != value)
							{
								control.Name = data.Parameters[0] == null ? null : data.Parameters[0].ToString();	//update navigator to call BaseControlUtilities.BuildDescription.
								if (data.Parameters[0] != null)
									editor.Exec(AddNameCmdKey, data);
							}
						}
						else
							editor.Exec(AddNameCmdKey, data);
					}
				}
				catch { }
				m_UpdatingName = false;
			}
		}
	}
} 
