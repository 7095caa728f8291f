// Stand-in for the C/C++ runtime support of the tree editor's native half: malloc and free from the
// C library (in the tree editor's DllImport style; the dllmap sends msvcrt.dll to libc.so.6), placement new,
// delete, memmove_s, _invalid_parameter_noinfo, and gcroot<COpenGL> (GcRootOfCOpenGL), a GCHandle in a pointer slot.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe struct GcRootOfCOpenGL { private void* handle; }

internal unsafe partial class Module1
{
	[DllImport("msvcrt.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* malloc(nuint size);
	[DllImport("msvcrt.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void free(void* ptr);

	internal static void* @new(uint size, void* where) { return where; }
	internal static void @delete(void* ptr) { free(ptr); }
	internal static void DeleteMemory(void* ptr) { free(ptr); }

	internal static int memmove_s(void* dest, uint destSize, void* src, uint count)
	{
		if (count > destSize) return 34; // ERANGE
		Buffer.MemoryCopy(src, dest, destSize, count);
		return 0;
	}

	internal static void _invalid_parameter_noinfo()
	{
		throw new ArgumentException("Invalid parameter passed to a C runtime function.");
	}
}
