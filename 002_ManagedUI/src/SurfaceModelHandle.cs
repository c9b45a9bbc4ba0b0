/*
 * Wraps a native holder whose first slot is read as an ISolidsTrimToSurfaceManager pointer, in the
 * same scheme as the plane-side model handle: two accessors return that pointer, reset passes the
 * holder to Module1.agij, and Dispose passes it to Module1.ammw on the disposing path or to ammv
 * otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using NativeLayouts;
using JalnoNor.ViewModels;
using ManagedUI.Interop;

[StructLayout(LayoutKind.Sequential, Pack = 1)]

public sealed unsafe class SurfaceModelHandle: IDisposable
{
    private NativeLayouts.NativeSextant* pPtr;
    
    /// <summary>
    /// Reads the first slot on every call with no caching; op_MemberSelection returns the same
    /// value, and KeepAlive holds this object until the read is done.
    /// </summary>
    public ISolidsTrimToSurfaceManager* GetNativeSurfaceModel()
    {
        ISolidsTrimToSurfaceManager* RetVal = *(ISolidsTrimToSurfaceManager**)pPtr;            
        
        GC.KeepAlive(this);

        return RetVal;
    }        
    
    [SpecialName]
    public ISolidsTrimToSurfaceManager* op_MemberSelection()
    {
        ISolidsTrimToSurfaceManager* RetVal =  *(ISolidsTrimToSurfaceManager**)pPtr;            
        
        GC.KeepAlive(this);

        return RetVal;
    }
    
    public void reset()
    {
        Module1.agij(pPtr);
        
        GC.KeepAlive(this);
    }
    [ HandleProcessCorruptedStateExceptions ]
    protected void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        if ( disposing )
        {
            try
            {
                Module1.ammw ( pPtr ) ;
            }
            finally
            {
            }
        }
        else
        {
            Module1.ammv ( pPtr ) ;
        }
    }
    public void Dispose ()
    {
        Dispose ( true ) ;
        GC.SuppressFinalize ( this ) ;
        GC.KeepAlive ( this ) ;
    }
}
