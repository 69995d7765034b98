/*
 * Finds a model's Messages SDT, first by a fixed GUID and then by the qualified SDT name
 * "Messages". It returns null when neither lookup finds it.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common
{
	public static class BasicObject
	{
		public static SDT SDTMessages(KBModel model)
		{
			SDT sdt = SDT.Get(model, SDT_MESSAGES);
			if (sdt == null)
			{
				sdt = SDT.Get(model, new QualifiedName(ObjClass.SDT, "Messages"));
			}
			return sdt;
		}

		private static readonly Guid SDT_MESSAGES = new Guid("7ca0895b-df0a-472f-acb8-517e356b2fcd");
	}
}
