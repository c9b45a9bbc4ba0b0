/*
 * Holds a pointer to a native block and passes it to Module1: agih on reset, ammy when disposing
 * and ammx otherwise; unlike the model handle it offers no way to read the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using NativeLayouts;

[StructLayout(LayoutKind.Sequential, Pack = 1)]

public sealed unsafe class SurfaceModelObserverHandle: IDisposable
{
    private NativeLayouts.NativeBlock16_34* pPtr;
    
    public void reset()
    {
        Module1.agih(pPtr);
        
        GC.KeepAlive(this);
    }
    [ HandleProcessCorruptedStateExceptions ]
    protected void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        if ( disposing )
        {
            try
            {
                Module1.ammy ( pPtr ) ;
            }
            finally
            {
            }
        }
        else
        {
            Module1.ammx ( pPtr ) ;
        }
    }
    /// <summary>
    /// Runs the disposing path, then SuppressFinalize, then KeepAlive.
    /// </summary>
    public void Dispose ()
    {
        Dispose ( true ) ;
        GC.SuppressFinalize ( this ) ;
        GC.KeepAlive ( this ) ;
    }
}
