/*
 * A sequential 64-byte native layout whose first 8 bytes are its only declared field;
 * ReleaseNative passes a block to Module1.wzb.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[UnsafeValueType]
public struct NativeValueBlock
{
	private long m_Storage;

	public unsafe static void ReleaseNative(NativeValueBlock* block)
	{
		Module1.wzb((NativeObjectBase*)block);
	}
}
