using System;
using System.Runtime.InteropServices;

// The start-up state of this module that the C++/CLI runtime kept, and its helpers.
internal static partial class Module1
{
   /// <summary>How many times the module has started.</summary>
   internal static int uyt;

   /// <summary>A GCHandle to the start-up lock object, or null.</summary>
   internal static unsafe void* FixedPointer;

   internal static int FixedPointerSize;

   internal static unsafe delegate*<void>* vaw;

   internal static unsafe delegate*<void>* vba;

   internal static ulong vax;

   internal static unsafe delegate*<void>* __onexitbegin_app_domain;

   internal static unsafe delegate*<void>* __onexitend_app_domain;

   internal static ulong __exit_list_size_app_domain;

   /// <summary>Pointers are kept as they are.</summary>
   internal static unsafe void* EncodePointer(void* pointer) => pointer;

   /// <summary>Runs the module's native initializers; this module has none.</summary>
   internal static unsafe void ahiz(ModuleRuntime.LanguageSupport* e)
   {
   }

   /// <summary>Holds the start-up lock object through a GCHandle in FixedPointer.</summary>
   internal static unsafe void ahjo(object value)
   {
      if (value != null)
         FixedPointer = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
   }

   /// <summary>The start-up lock object, or null.</summary>
   internal static unsafe object ahjp() => FixedPointer == null ? null : GCHandle.FromIntPtr(new IntPtr(FixedPointer)).Target;

   /// <summary>Releases the start-up lock object.</summary>
   internal static unsafe void ahjq()
   {
      if (FixedPointer != null)
         GCHandle.FromIntPtr(new IntPtr(FixedPointer)).Free();
      FixedPointer = null;
   }

   internal static unsafe void HandleUnloadFailure(ModuleRuntime.LanguageSupport* e, Exception exception)
   {
   }

   internal static void ThrowModuleLoadExceptionWithInner(string message, Exception inner)
   {
      throw new InvalidOperationException(message, inner);
   }
}
