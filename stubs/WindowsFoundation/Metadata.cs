// Stand-in for the Windows Runtime's metadata attributes (Windows.Foundation.Metadata) that mark a Windows Runtime
// component's classes and interfaces. They only carry what they are given; nothing reads them here.
using System;

namespace Windows.Foundation.Metadata
{
	public enum ThreadingModel { STA = 1, MTA = 2, Both = 3, InvalidThreading = 0 }

	public enum MarshalingType { None = 1, Agile = 2, Standard = 3, InvalidMarshaling = 0 }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class ActivatableAttribute : Attribute
	{
		/// <summary>
		/// Only the version-only constructor exists here; the Windows Runtime attribute also has
		/// overloads that name a factory interface type along with the version.
		/// </summary>
		public ActivatableAttribute(uint version) { Version = version; }
		public uint Version { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class StaticAttribute : Attribute
	{
		public StaticAttribute(Type type, uint version) { Type = type; Version = version; }
		public Type Type { get; private set; }
		public uint Version { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ThreadingAttribute : Attribute
	{
		public ThreadingAttribute(ThreadingModel model) { Model = model; }
		public ThreadingModel Model { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class MarshalingBehaviorAttribute : Attribute
	{
		public MarshalingBehaviorAttribute(MarshalingType behavior) { Behavior = behavior; }
		public MarshalingType Behavior { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Delegate)]
	public sealed class VersionAttribute : Attribute
	{
		public VersionAttribute(uint version) { Version = version; }
		public uint Version { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class ExclusiveToAttribute : Attribute
	{
		public ExclusiveToAttribute(Type typeName) { TypeName = typeName; }
		public Type TypeName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Delegate)]
	public sealed class GuidAttribute : Attribute
	{
		public GuidAttribute(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k)
		{
			Value = new System.Guid(a, b, c, d, e, f, g, h, i, j, k);
		}
		public System.Guid Value { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class OverloadAttribute : Attribute
	{
		public OverloadAttribute(string method) { Method = method; }
		public string Method { get; private set; }
	}
}
