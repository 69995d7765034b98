/*
 * Holds a platform's DBMS code, optional name and directory, and its files to copy; every
 * constructor chains to the first, so FilesToCopy is set on construction.
 */
using System;
using System.Collections.Generic;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Interop
{
	public class Platform
	{
		public Platform(int dbmsCode)
		{
			FilesToCopy = new List<NecessaryFile>();
			DbmsCode = dbmsCode;
		}
		public Platform(int dbmsCode, String name) :
			this(dbmsCode)
		{
			Name = name;
		}

		public Platform(int dbmsCode, String name, String direcotry) :
			this(dbmsCode, name)
		{
			Directory = direcotry;
		}

		public int DbmsCode { get; set; }
		public String Name { get; set; }
		public String Directory { get; set; }
		/// <summary>
		/// Resolved on each read, so it follows later changes to DbmsCode.
		/// </summary>
		public DbmsTypes Dbms { get { return DbmsTypes.GetByCode(DbmsCode); } }
		public List<NecessaryFile> FilesToCopy { get; private set; }
	}
}
