using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GXIOWrapper
{
	/// <summary>
	/// The ISAM calls of the c-tree layer that the managed interface and 175's GenexusWrappers.ISAMManager call: each
	/// passes its strings as ANSI text to the native function of the same job (Module1).
	/// </summary>
	public unsafe partial class ISAMManager
	{
		private static readonly Dictionary<string, IntPtr> m_Schemas = new Dictionary<string, IntPtr>();

		public static int Initialize(string kbLocation, int x, int y, int z)
		{
			using (AnsiString location = new AnsiString(kbLocation))
				return Module1.initisam(location.Pointer, x, y, z);
		}

		public static int Create(string kbLocation, string schemaName)
		{
			using (AnsiString location = new AnsiString(kbLocation))
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.createisam(location.Pointer, schema.Pointer);
		}

		public static int Open(string kbLocation, string schemaName)
		{
			using (AnsiString location = new AnsiString(kbLocation))
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.openisam(location.Pointer, schema.Pointer);
		}

		public static int OpenExclusive(string kbLocation, string schemaName)
		{
			using (AnsiString location = new AnsiString(kbLocation))
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.OpenExclusiveIsam(location.Pointer, schema.Pointer);
		}

		public static int Rebuild(string kbLocation, string schemaName)
		{
			using (AnsiString location = new AnsiString(kbLocation))
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.RebuildIsam(location.Pointer, schema.Pointer);
		}

		public static int PrepareForCTree68(string kbLocation, string schemaName)
		{
			using (AnsiString location = new AnsiString(kbLocation))
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.PrepareIsamForCTree68(location.Pointer, schema.Pointer);
		}

		public static void CloseIsamSchema(string kbLocation, string schemaName)
		{
			using (AnsiString location = new AnsiString(kbLocation))
			using (AnsiString schema = new AnsiString(schemaName))
				Module1.close_isamFromLocation(location.Pointer, schema.Pointer);
		}

		/// <summary>
		/// Closes every schema open at the location (no schema name).
		/// </summary>
		public static int Close(string kbLocation)
		{
			using (AnsiString location = new AnsiString(kbLocation))
				return Module1.close_isamFromLocation(location.Pointer, null);
		}

		/// <summary>
		/// Writes the data dictionary of the current KB's files (putdoda).
		/// </summary>
		public static int AddDoda()
		{
			return Module1.putdoda();
		}

		/// <summary>
		/// Keeps the handle that goes with a schema name (the KB wrapper's instance, or IntPtr.Zero for a local
		/// schema) and returns it.
		/// </summary>
		public static IntPtr RegisterSchema(string kbSchema, IntPtr handle)
		{
			lock (m_Schemas)
				m_Schemas[kbSchema] = handle;
			return handle;
		}

		public static IntPtr GetIFILs(string kbSchema)
		{
			using (AnsiString schema = new AnsiString(kbSchema))
				return new IntPtr(Module1.get_ifils(schema.Pointer));
		}

		public static void SetCurrentKBLocation(string kbLocation)
		{
			using (AnsiString location = new AnsiString(kbLocation))
				Module1.setCurrentKBLocation(location.Pointer);
		}

		public static short* OpenCurrentIsamSchema(string schemaName)
		{
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.getisam_schema(schema.Pointer);
		}

		public static void CloseCurrentIsamSchema(string schemaName)
		{
			using (AnsiString schema = new AnsiString(schemaName))
				Module1.close_isam_schema(schema.Pointer);
		}

		public static int BeginIOLock(string schemaName)
		{
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.BeginIOLock_schema(schema.Pointer);
		}

		public static int EndIOLock(string schemaName)
		{
			using (AnsiString schema = new AnsiString(schemaName))
				return Module1.EndIOLock_schema(schema.Pointer);
		}

		public static int BeginTransaction(string kbLocation)
		{
			using (AnsiString location = new AnsiString(kbLocation))
				return Module1.BeginTransaction(location.Pointer);
		}

		/// <summary>
		/// A string copied to unmanaged memory as null-terminated ANSI text for the length of a native call.
		/// </summary>
		private sealed class AnsiString : IDisposable
		{
			private IntPtr m_Pointer;

			public AnsiString(string value)
			{
				m_Pointer = Marshal.StringToHGlobalAnsi(value ?? "");
			}

			public byte* Pointer
			{
				get { return (byte*)m_Pointer.ToPointer(); }
			}

			public void Dispose()
			{
				Marshal.FreeHGlobal(m_Pointer);
				m_Pointer = IntPtr.Zero;
			}
		}
	}
}
