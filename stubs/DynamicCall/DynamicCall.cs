// Stand-in for the outside DynamicCall library (the security API's SdtDynamicCall external object,
// 112): calls a method of a class in an assembly file named at run time, handing it a JSON text
// and taking back the JSON text it answers.
using System;
using System.IO;
using System.Reflection;

namespace Jalnora.Security.API.DynamicCall
{
	public class DynamicCall
	{
		/// <summary>
		/// Loads fileName (a path, or a file beside the program), creates className unless the
		/// method is static, and calls method with jsonInput; the method answers its JSON either as
		/// its return value or through a second, out parameter. Returns true when the call failed,
		/// jsonOutput then holding the reason.
		/// </summary>
		public static bool execute(string fileName, string className, string method, string jsonInput, out string jsonOutput)
		{
			jsonOutput = "";
			try
			{
				string path = Path.IsPathRooted(fileName) ? fileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
				Type type = Assembly.LoadFrom(path).GetType(className, true, true);
				MethodInfo target = type.GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase);
				if (target == null)
				{
					jsonOutput = "Method " + method + " not found in " + className + ".";
					return true;
				}
				object instance = target.IsStatic ? null : Activator.CreateInstance(type);
				object[] args = target.GetParameters().Length == 2 ? new object[] { jsonInput, null } : new object[] { jsonInput };
				object result = target.Invoke(instance, args);
				jsonOutput = args.Length == 2 ? (string)args[1] : (string)result;
				return false;
			}
			catch (Exception e)
			{
				jsonOutput = (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message;
				return true;
			}
		}
	}
}
