/*
 * Builds parser command nodes (event, for, line and conditional-line commands) from native holder
 * blocks that each keep a GCHandle value in their first 32-bit slot. Each method asks the factory
 * for an empty data object, then handles each non-null argument in turn: it reads that argument's
 * handle, copies the target object into the matching property, and releases the argument's handle
 * and block. It then wraps the finished data object in a newly allocated 4-byte holder and returns
 * that holder, or null if the allocation gives no memory. Callers hand over ownership of every
 * argument they pass and receive ownership of the returned holder.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

internal partial class Module1
{
	/// <summary>
	/// Builds a CommandEvent from up to seven holders. For five of them the handle is freed and the
	/// block deleted inline. The end and parameters holders are passed to the Delete helpers with
	/// 1u instead. The result holder is built by ConstructObjectBaseRoot, not by the inline
	/// GCHandle.Alloc used by the For and Line builders below.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandEvent(CCreateObjects* owner, ObjectBaseRoot* eventname, ObjectBaseRoot* openparametersparenthesis, ObjectBaseRoot* closeparametersparenthesis, ObjectBaseRoot* key, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end, ObjectBaseCollectionRoot* parameters)
	{
		// The factory supplies the empty node. Each property whose argument is null keeps whatever
		// value the factory gave it.
		CommandEvent commandEventData = FactoryManager.Factory.GetCommandEventFactory().CreateCommandEventData();
		if (eventname != null)
		{
			// The handle is stored as a 32-bit int in the block's first slot. For example, a
			// stored value of 5000 is read back as new IntPtr(5000) and converted to a GCHandle.
			IntPtr targetPtr = new IntPtr(*(int*)eventname);
			// The cast happens before Free. If the target is not an ObjectBase, the
			// InvalidCastException leaves this handle and block untouched, and every later
			// argument is left unprocessed.
			commandEventData.EventName = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)eventname);
			GCHandle handle = (GCHandle)freePtr;
			// Free must come after Target has been read, because a freed handle no longer resolves
			// to its object. The node property now holds the only reference this method keeps.
			handle.Free();
			*(int*)eventname = 0;
			// The slot was set to 0 on the line above, so the block no longer carries the value of
			// a freed handle when delete releases it.
			Module1.delete((void*)eventname);
		}
		if (openparametersparenthesis != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)openparametersparenthesis);
			commandEventData.OpenParametersParenthesis = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)openparametersparenthesis);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)openparametersparenthesis = 0;
			Module1.delete((void*)openparametersparenthesis);
		}
		if (closeparametersparenthesis != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)closeparametersparenthesis);
			commandEventData.CloseParametersParenthesis = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)closeparametersparenthesis);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)closeparametersparenthesis = 0;
			Module1.delete((void*)closeparametersparenthesis);
		}
		if (key != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)key);
			commandEventData.Key = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)key);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)key = 0;
			Module1.delete((void*)key);
		}
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			// Body holds a collection, so its target is cast to ObjectBaseCollection rather than
			// ObjectBase.
			commandEventData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)body);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)body = 0;
			Module1.delete((void*)body);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandEventData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			// The target is read first, then the block goes to DeleteObjectBaseRoot with 1u. This
			// block's teardown is left to that helper rather than done inline.
			Module1.DeleteObjectBaseRoot(end, 1u);
		}
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			// The same read-then-release order applies to collection holders, here through
			// DeleteObjectBaseCollectionRoot.
			commandEventData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseCollectionRoot(parameters, 1u);
		}
		ObjectBaseRoot* result;
		// Four bytes are allocated because the holder carries exactly one 32-bit handle slot,
		// matching the layout every argument was read from.
		ObjectBaseRoot* p = (ObjectBaseRoot*)Module1.@new(4u);
		// The flag stays false only if an exception escapes before a result is assigned.
		bool flag = false;
		try
		{
			if (p != null)
			{
				// ConstructObjectBaseRoot fills the fresh block p from the finished node, and its
				// return value is what the caller receives.
				result = Module1.ConstructObjectBaseRoot(p, commandEventData);
				flag = true;
			}
			else
			{
				// A null allocation is not an error here. The method returns null, and the
				// completed node is not handed back to the caller.
				result = null;
				flag = true;
			}
		}
		finally
		{
			// The holder is deleted only when ConstructObjectBaseRoot threw. On success, or when p
			// was null, nothing is released.
			if (!flag)
			{
				Module1.delete((void*)p);
			}
		}
		return result;
	}
	/// <summary>
	/// Same as the seven-argument overload, but also sets Name. Here eventname, key, body, end,
	/// parameters and name go through the helper calls, while only the two parenthesis holders are
	/// freed inline.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandEvent(CCreateObjects* owner, ObjectBaseRoot* eventname, ObjectBaseRoot* openparametersparenthesis, ObjectBaseRoot* closeparametersparenthesis, ObjectBaseRoot* key, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end, ObjectBaseCollectionRoot* parameters, ObjectBaseRoot* name)
	{
		CommandEvent commandEventData = FactoryManager.Factory.GetCommandEventFactory().CreateCommandEventData();
		if (eventname != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)eventname);
			commandEventData.EventName = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			// Only the target is read here. The eventname block itself is released by
			// DeleteObjectBaseRoot.
			Module1.DeleteObjectBaseRoot(eventname, 1u);
		}
		if (openparametersparenthesis != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)openparametersparenthesis);
			commandEventData.OpenParametersParenthesis = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)openparametersparenthesis);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)openparametersparenthesis = 0;
			Module1.delete((void*)openparametersparenthesis);
		}
		if (closeparametersparenthesis != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)closeparametersparenthesis);
			commandEventData.CloseParametersParenthesis = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)closeparametersparenthesis);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)closeparametersparenthesis = 0;
			Module1.delete((void*)closeparametersparenthesis);
		}
		if (key != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)key);
			commandEventData.Key = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseRoot(key, 1u);
		}
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			commandEventData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseCollectionRoot(body, 1u);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandEventData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseRoot(end, 1u);
		}
		if (parameters != null)
		{
			// The collection is obtained through GetObjectBaseCollection instead of an inline
			// handle read, and the block is deleted afterward, so the value is taken before its
			// holder goes away.
			commandEventData.Parameters = Module1.GetObjectBaseCollection(parameters);
			Module1.DeleteObjectBaseCollectionRoot(parameters, 1u);
		}
		if (name != null)
		{
			// Name is read before its holder is deleted, following the same rule as every other
			// argument.
			commandEventData.Name = Module1.GetObjectBase(name);
			Module1.DeleteObjectBaseRoot(name, 1u);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* p = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (p != null)
			{
				result = Module1.ConstructObjectBaseRoot(p, commandEventData);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)p);
			}
		}
		return result;
	}

	/// <summary>
	/// Extends the Name overload with source position data. No holder is freed inline here; every
	/// non-null argument is read and then passed to a Delete helper with 1u.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandEvent(CCreateObjects* owner, ObjectBaseRoot* eventname, ObjectBaseRoot* openparametersparenthesis, ObjectBaseRoot* closeparametersparenthesis, ObjectBaseRoot* key, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end, ObjectBaseCollectionRoot* parameters, ObjectBaseRoot* name, int row, int charposition, int token)
	{
		CommandEvent commandEventData = FactoryManager.Factory.GetCommandEventFactory().CreateCommandEventData();
		if (eventname != null)
		{
			// The getter and Delete helper pair replaces the inline handle read used for eventname
			// in the first overload.
			commandEventData.EventName = Module1.GetObjectBase(eventname);
			Module1.DeleteObjectBaseRoot(eventname, 1u);
		}
		if (openparametersparenthesis != null)
		{
			commandEventData.OpenParametersParenthesis = Module1.GetObjectBase(openparametersparenthesis);
			Module1.DeleteObjectBaseRoot(openparametersparenthesis, 1u);
		}
		if (closeparametersparenthesis != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)closeparametersparenthesis);
			commandEventData.CloseParametersParenthesis = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseRoot(closeparametersparenthesis, 1u);
		}
		if (key != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)key);
			commandEventData.Key = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseRoot(key, 1u);
		}
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			commandEventData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseCollectionRoot(body, 1u);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandEventData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseRoot(end, 1u);
		}
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			commandEventData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			Module1.DeleteObjectBaseCollectionRoot(parameters, 1u);
		}
		if (name != null)
		{
			commandEventData.Name = Module1.GetObjectBase(name);
			Module1.DeleteObjectBaseRoot(name, 1u);
		}
		// The row, character position and token values are copied unchanged. Zero or negative
		// values are stored as given, and no range check is made.
		commandEventData.Row = row;
		commandEventData.CharPosition = charposition;
		commandEventData.Token = token;
		ObjectBaseRoot* result;
		ObjectBaseRoot* p = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (p != null)
			{
				result = Module1.ConstructObjectBaseRoot(p, commandEventData);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)p);
			}
		}
		return result;
	}

	/// <summary>
	/// Builds a CommandFor from body and end holders. It frees each input handle inline and then
	/// wraps the node in a new holder through its own GCHandle.Alloc.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandFor(CCreateObjects* owner, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end)
	{
		CommandFor commandForData = FactoryManager.Factory.GetCommandForFactory().CreateCommandForData();
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			// The target is read before the handle is freed. A wrong target type throws here,
			// while the handle is still valid.
			commandForData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)body);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)body = 0;
			Module1.delete((void*)body);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandForData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)end);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)end = 0;
			Module1.delete((void*)end);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				// GCHandle.Alloc(object) creates a normal handle, which keeps the node alive until
				// someone frees that handle. ToInt32 throws OverflowException if the handle value
				// exceeds the 32-bit range; the finally block then deletes the holder.
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandForData);
				*(int*)holder = allocated.ToInt32();
				// The returned holder has the same one-slot layout as the inputs, so another
				// builder can consume it through the same read-and-free steps.
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			// The holder is deleted only when an exception skipped the flag assignment, for
			// example an overflow in ToInt32.
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}
	/// <summary>
	/// Same as the two-argument CommandFor builder, with an optional parameters collection.
	/// Arguments are consumed in the order body, end, parameters.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandFor(CCreateObjects* owner, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end, ObjectBaseCollectionRoot* parameters)
	{
		CommandFor commandForData = FactoryManager.Factory.GetCommandForFactory().CreateCommandForData();
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			commandForData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)body);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)body = 0;
			Module1.delete((void*)body);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandForData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)end);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)end = 0;
			Module1.delete((void*)end);
		}
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			// Parameters is a collection holder, so the target is cast to ObjectBaseCollection. A
			// failed cast leaves the body and end holders already freed and this one intact.
			commandForData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandForData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}
	/// <summary>
	/// Adds an optional Name holder. It is consumed last, after parameters, with the same inline
	/// read-free-zero-delete steps.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandFor(CCreateObjects* owner, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end, ObjectBaseCollectionRoot* parameters, ObjectBaseRoot* name)
	{
		CommandFor commandForData = FactoryManager.Factory.GetCommandForFactory().CreateCommandForData();
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			commandForData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)body);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)body = 0;
			Module1.delete((void*)body);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandForData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)end);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)end = 0;
			Module1.delete((void*)end);
		}
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			commandForData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		if (name != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)name);
			// Name takes a single ObjectBase, unlike Body and Parameters, which take collections.
			commandForData.Name = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)name);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)name = 0;
			Module1.delete((void*)name);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandForData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}
	/// <summary>
	/// Full CommandFor builder: the four holders plus row, character position and token. All holder
	/// handles are freed inline.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandFor(CCreateObjects* owner, ObjectBaseCollectionRoot* body, ObjectBaseRoot* end, ObjectBaseCollectionRoot* parameters, ObjectBaseRoot* name, int row, int charposition, int token)
	{
		CommandFor commandForData = FactoryManager.Factory.GetCommandForFactory().CreateCommandForData();
		if (body != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)body);
			commandForData.Body = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)body);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)body = 0;
			Module1.delete((void*)body);
		}
		if (end != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)end);
			commandForData.End = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)end);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)end = 0;
			Module1.delete((void*)end);
		}
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			commandForData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		if (name != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)name);
			commandForData.Name = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)name);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)name = 0;
			Module1.delete((void*)name);
		}
		// Position values are set after every holder has been consumed and before the node is
		// wrapped, so the returned node already carries them.
		commandForData.Row = row;
		commandForData.CharPosition = charposition;
		commandForData.Token = token;
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				// This uses the same conversion as the shorter overloads. The node gets a new
				// handle, separate from the argument handles freed above.
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandForData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}

	/// <summary>
	/// Builds a CommandLine from an optional parameters collection. It frees that holder inline and
	/// returns the node in a new single-slot holder.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandLine(CCreateObjects* owner, ObjectBaseCollectionRoot* parameters)
	{
		CommandLine commandLineData = FactoryManager.Factory.GetCommandLineFactory().CreateCommandLineData();
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			// If parameters is null, Parameters keeps the factory's value and no block is touched.
			commandLineData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandLineData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				// When the allocation returns null, the node never gets a handle and the caller
				// receives null.
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}
	/// <summary>
	/// Adds an optional Name holder to the CommandLine builder. Parameters is consumed first, then
	/// name.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandLine(CCreateObjects* owner, ObjectBaseCollectionRoot* parameters, ObjectBaseRoot* name)
	{
		CommandLine commandLineData = FactoryManager.Factory.GetCommandLineFactory().CreateCommandLineData();
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			commandLineData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		if (name != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)name);
			// The cast to ObjectBase runs before Free, so a mismatched target leaves the name
			// handle valid.
			commandLineData.Name = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)name);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)name = 0;
			Module1.delete((void*)name);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandLineData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}
	/// <summary>
	/// Full CommandLine builder with position data. Its holder handling is identical to the
	/// two-holder overload.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandLine(CCreateObjects* owner, ObjectBaseCollectionRoot* parameters, ObjectBaseRoot* name, int row, int charposition, int token)
	{
		CommandLine commandLineData = FactoryManager.Factory.GetCommandLineFactory().CreateCommandLineData();
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			commandLineData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		if (name != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)name);
			commandLineData.Name = (ObjectBase)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)name);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)name = 0;
			Module1.delete((void*)name);
		}
		// Row, CharPosition and Token are stored exactly as passed, after both holders have been
		// released.
		commandLineData.Row = row;
		commandLineData.CharPosition = charposition;
		commandLineData.Token = token;
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandLineData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}

	/// <summary>
	/// Builds a CommandLineConditional from an optional conditions collection. It follows the same
	/// single-slot handle protocol as the CommandLine builders.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandLineConditional(CCreateObjects* owner, ObjectBaseCollectionRoot* conditions)
	{
		CommandLineConditional commandLineConditionalData = FactoryManager.Factory.GetCommandLineConditionalFactory().CreateCommandLineConditionalData();
		if (conditions != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)conditions);
			// Conditions is a collection, so its target is cast to ObjectBaseCollection before the
			// handle is freed.
			commandLineConditionalData.Conditions = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)conditions);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)conditions = 0;
			Module1.delete((void*)conditions);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandLineConditionalData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		return result;
	}
	/// <summary>
	/// Adds an optional parameters collection to the conditional builder. Conditions is consumed
	/// first.
	/// </summary>
	internal static unsafe ObjectBaseRoot* CreateCommandLineConditional(CCreateObjects* owner, ObjectBaseCollectionRoot* conditions, ObjectBaseCollectionRoot* parameters)
	{
		CommandLineConditional commandLineConditionalData = FactoryManager.Factory.GetCommandLineConditionalFactory().CreateCommandLineConditionalData();
		if (conditions != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)conditions);
			commandLineConditionalData.Conditions = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)conditions);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)conditions = 0;
			Module1.delete((void*)conditions);
		}
		if (parameters != null)
		{
			IntPtr targetPtr = new IntPtr(*(int*)parameters);
			// The two collection holders are consumed independently, so a null conditions argument
			// does not prevent parameters from being read.
			commandLineConditionalData.Parameters = (ObjectBaseCollection)((global::System.Runtime.InteropServices.GCHandle)targetPtr).Target;
			IntPtr freePtr = new IntPtr(*(int*)parameters);
			GCHandle handle = (GCHandle)freePtr;
			handle.Free();
			*(int*)parameters = 0;
			Module1.delete((void*)parameters);
		}
		ObjectBaseRoot* result;
		ObjectBaseRoot* holder = (ObjectBaseRoot*)Module1.@new(4u);
		bool flag = false;
		try
		{
			if (holder != null)
			{
				IntPtr allocated = (IntPtr)GCHandle.Alloc(commandLineConditionalData);
				*(int*)holder = allocated.ToInt32();
				result = holder;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)holder);
			}
		}
		// The caller owns the returned holder and its handle. A null result means that no holder
		// was allocated.
		return result;
	}
}
