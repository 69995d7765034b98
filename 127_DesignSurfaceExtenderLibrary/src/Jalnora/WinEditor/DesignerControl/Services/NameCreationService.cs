/*
 * Names a component with its type name plus the lowest unused number from 1. A valid name is
 * non-empty and starts with a letter.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Jalnora.WinEditor.DesignerControl.Services
{
	public class NameCreationService : INameCreationService
	{
		public string CreateName(IContainer container, Type dataType)
		{
			int number = 1;
			string typeName = dataType.Name;
			if (container != null)
			{
				// Example: with Button1 and Button2 in the container, this returns Button3. A null
				// container skips the search and yields Button1.
				while (true)
				{
					if (container.Components[typeName + number.ToString()] == null)
					{
						break;
					}
					number++;
				}
			}
			return (typeName + number.ToString());
		}

		public void ValidateName(string name)
		{
			if (!IsValidName(name))
			{
				throw new ArgumentException("Invalid name: " + name);
			}
		}

		public bool IsValidName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return false;
			if (!char.IsLetter(name, 0))
				return false;
			if (name.StartsWith("_"))
				return false;
			return true;
		}
	}
}
