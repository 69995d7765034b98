/*
 * Wraps a native t_reftype term so managed code can fill it in. PutAtom, PutText and PutFunction
 * delegate to Module1 writers, PutInt sets the int fields directly, and ToPrologString renders the
 * term as text. Dispose frees the term only when the wrapper owns it, and disposes every
 * IDisposable in m_InternalRefs.
 */
using System;
using CaldaTro.Common.Interop;
using System.Collections;
using System.Runtime.InteropServices;

namespace Jalnora.Interop.Specifier
{
  unsafe public class ReftypeStructureWrapper : IReftypeStructureWrapper, IDisposable
  {
    private t_reftype* m_Data;
    // Representa si los datos son propios
    private bool m_InternalData;

    // Representa los IDisposable generados a traves de esta clase
    private ArrayList m_InternalRefs;
    
    /// <summary>
    /// The wrapper does not own data passed in here, so disposing it leaves the native term alive.
    /// </summary>
    public ReftypeStructureWrapper(t_reftype* data)
    {
      this.m_Data = data;
      this.m_InternalData = false;
    }
    private void Release()
    {
      this.InternalDispose();
    }
    /// <summary>
    /// Setting m_Data to null makes a second dispose skip the native release; deleteref runs only
    /// for owned data.
    /// </summary>
    private unsafe void InternalDispose()
    {
      t_reftype* data = this.m_Data;
      if (data != null)
      {
        if (this.m_InternalData)
        {
          Module1.deleteref(data);
        }
        this.m_Data = null;
      }
      ArrayList arrayList = this.m_InternalRefs;
      if (arrayList != null)
      {
        for (int i = 0; i < this.m_InternalRefs.Count; i++)
        {
          IDisposable disposable = this.m_InternalRefs[i] as IDisposable;
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        this.m_InternalRefs.Clear();
        IDisposable disposable2 = this.m_InternalRefs as IDisposable;
        if (disposable2 != null)
        {
          disposable2.Dispose();
        }
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PutAtom(string value)
    {
        t_reftype* data = this.m_Data;
        // Returns true only when the native writer returns 1; PutText makes the same call.
        bool result2 = Module1.puttxt_d(value, data) == 1;
      return result2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PutFunction(string name, int argCount)
    {
        bool result2 = Module1.putfunctor_d(name, argCount, this.m_Data) == 1;
      return result2;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PutInt(int value)
    {
      t_reftype* data = this.m_Data;
      // If the tag is 1, the call succeeds only when the stored int equals value. Tags 0 and 6 are
      // overwritten with value and retagged 1, and any other tag fails. For example, with tag 1
      // holding 5, PutInt(5) returns true and PutInt(6) returns false.
      int num = data->reftype;
      if (num == 1)
      {
        return value == data->var_int;
      }
      if (num != 0 && num != 6)
      {
        return false;
      }
      data->var_int = value;
      data->reftype = 1;
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool PutText(string value)
    {
        bool result2 = Module1.puttxt_d(value, this.m_Data) == 1;
      return result2;
    }
    public virtual unsafe string ToPrologString()
    {
      // The managed string copies the characters before freestring releases the native buffer, so
      // these steps must stay in this order.
      sbyte* ptr = Module1.makestring(this.m_Data);
      string result = new string((sbyte*)ptr);
      Module1.freestring(ptr);
      return result;
    }
    /// <summary>
    /// Returns a reference to the field, so a caller can replace the pointer that this wrapper
    /// later disposes.
    /// </summary>
    public unsafe ref t_reftype* GetData()
    {
      return ref this.m_Data;
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
      if (bDisposing)
      {
        this.InternalDispose();
      }
      else
      {
        this.InternalDispose();
      }
    }
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
