// Stand-in for the CAD host program: it creates the host's interface structs in native memory and
// records, in order, each member the plug-in calls on them. The host would do the geometry; this
// only records.
using System.Collections.Generic;
using System.Runtime.InteropServices;

public static unsafe class StandInHost
{
   /// <summary>Creates a zeroed host object whose first field points at its call record.</summary>
   public static T* Create<T>() where T : unmanaged
   {
      T* p = (T*)NativeMemory.AllocZeroed((nuint)System.Math.Max(sizeof(T), sizeof(nint)));
      *(nint*)p = GCHandle.ToIntPtr(GCHandle.Alloc(new List<string>()));
      return p;
   }

   /// <summary>The names of the members called on the host object, in call order.</summary>
   public static IReadOnlyList<string> Calls(void* p) => Record(*(nint*)p);

   public static void Free(void* p)
   {
      GCHandle.FromIntPtr(*(nint*)p).Free();
      NativeMemory.Free(p);
   }

   internal static List<string> Record(nint self) => (List<string>)GCHandle.FromIntPtr(self).Target;

   internal static void Call(nint self, string member) => Record(self).Add(member);
}
