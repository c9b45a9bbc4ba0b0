using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

namespace msclr.interop
{
    /// <summary>
    /// Holds one unmanaged UTF-16 copy of a managed string and frees it when disposed, so the
    /// native pointer it hands out stays valid only until Dispose.
    /// </summary>
    internal class NativeStringHandle : context_node_base , IDisposable
    {
        IntPtr _ip;

        //ATTENTION: In this context, the left side is unmanaged object and the right side is managed object!
        unsafe public NativeStringHandle(char* *_to_object, String _from_object)
        {
            // StringToHGlobalUni allocates with AllocHGlobal, so FreeHGlobal is the only matching
            // release; a null string yields IntPtr.Zero and nothing is freed later.
            IntPtr pString = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object); _ip = pString;
            *_to_object = (char*)((System.IntPtr)_ip).ToPointer();
			GC.KeepAlive(this);
        }
        
        private void DeterministicDispose()
        {
            DeterministicDisposeImpl();
        }

        private void DeterministicDisposeImpl()
        {
            // Zeroing after the free makes a second Dispose a no-op instead of a double free.
            if (_ip != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
                _ip = System.IntPtr.Zero;
            }
			GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Both branches free the same buffer, so finalization without Dispose would
                // release it too.
                DeterministicDisposeImpl();
            }
            else
            {
                DeterministicDisposeImpl();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the free keeps the finalizer path from running again
            // on this object.
            GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
    }

    // This class implements deferred memory cleanup for the context.
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Items are disposed in insertion order; entries that are not IDisposable are skipped.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
        public marshal_context()
        {
        }
        
        // cleanup will be done at context destruction
        private void CleanUp()
        {
            // An empty list leaves the loop body unrun, so disposing a fresh context does nothing.
            LinkedList<object>.Enumerator it = _clean_up_list.GetEnumerator();
            if (it.MoveNext())
            {
                do {
                    IDisposable disposeableObj = it.Current as IDisposable;
                    if (disposeableObj != null)
                        disposeableObj.Dispose();
                } while (it.MoveNext());
            }
			GC.KeepAlive(this);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
            {
                // Cleanup runs only on explicit Dispose; the finalizer path frees nothing held in
                // the list.
                CleanUp();
            }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }
    }
}
public sealed partial class SolidEntityReferenceHandle: IDisposable
{
	unsafe private App.NativeLayouts.SolidEntityReferenceNative* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.
	
	/// <summary>
	/// Reads the interface pointer stored in the native holder; pPtr must be non-null or this
	/// dereferences null.
	/// </summary>
	unsafe public ISolidEntityReference* GetModel()
	{
	    ISolidEntityReference* zPtrReturn = *(ISolidEntityReference**)pPtr;
		// Keeps this wrapper reachable until the read finishes so a finalizer cannot free pPtr
		// mid-call.
		GC.KeepAlive(this);
		return zPtrReturn;
	}
	
	[SpecialName]
	// This member function allows this class to act like "class object *"
	unsafe public ISolidEntityReference* op_MemberSelection()
	{
	    ISolidEntityReference* zPtrReturn = *(ISolidEntityReference**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

// This function will clear the reference. It is equivalent to assigning a NULL to the shared_ptr or the intrusive_ptr. 
	unsafe public void reset()
	{
	  // Only clears the referenced model; the holder at pPtr stays allocated until Dispose.
	  global::Module1.mgu(pPtr);  GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	    // Explicit Dispose and finalization take different release paths.
	    if (disposing)
	    {
	        DeterministicDisposeImpl();
	    }
	    else
	    {
	        FinalizeImpl();
	    }
	}
	
	public void Dispose()
	{
	    Dispose(true);
	    // Once released deterministically, the finalizer must not run FinalizeImpl on the same
	    // pointer.
	    GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void DeterministicDisposeImpl()
	{
	    // Frees the native holder once.
	    global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void FinalizeImpl()
	{
	    // Frees the native holder once.
	    global::Module1.FreeHolder(ref this.pPtr);
	}
}
