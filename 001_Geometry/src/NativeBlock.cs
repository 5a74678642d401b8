/*
 * A 32-byte value type whose contents are set up by a native routine through a pointer.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Size forces 32 bytes even though the only declared field takes 8, so native code may use the
/// whole block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct NativeBlock
{
	private long m_data;

	/// <summary>
	/// Needs a pointer to a block that will not move, such as a stack or fixed one, since the
	/// native routine writes through it.
	/// </summary>
	public static unsafe void Initialize(NativeBlock* block)
	{
		Module1.jo(block);
	}
}
