// Stand-in for the C runtime that the ATL library calls: the heap (malloc, calloc, _recalloc, free, delete),
// memmove, fopen, atof, strtoul and fflush come from the C library (in the tree editor's DllImport style; Mono's
// dllmap sends msvcrt.dll to libc.so.6); memcpy_s and the single-byte _mbs functions are written here.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    [DllImport("msvcrt.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* malloc(nuint size);
    [DllImport("msvcrt.dll", EntryPoint = "calloc", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* calloc(nuint count, nuint size);
    [DllImport("msvcrt.dll", EntryPoint = "realloc", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* realloc(void* block, nuint size);
    [DllImport("msvcrt.dll", EntryPoint = "malloc_usable_size", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern nuint _msize(void* block);
    [DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void free(void* block);
    [DllImport("msvcrt.dll", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memmove(void* destination, void* source, nuint count);
    [DllImport("msvcrt.dll", EntryPoint = "fopen", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _iobuf* fopen(sbyte* filename, sbyte* mode);
    [DllImport("msvcrt.dll", EntryPoint = "fflush", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int fflush(_iobuf* stream);
    [DllImport("msvcrt.dll", EntryPoint = "atof", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double atof(sbyte* text);
    [DllImport("msvcrt.dll", EntryPoint = "strtoul", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern nuint strtoul(sbyte* text, nint end, int radix);

    internal static void delete(void* memory) { free(memory); }

    // Grows or shrinks the block and zeroes the bytes past its old size.
    internal static void* _recalloc(void* block, uint count, uint size)
    {
        nuint oldSize = block == null ? 0 : _msize(block), newSize = (nuint)count * size;
        byte* result = (byte*)realloc(block, newSize);
        for (nuint i = oldSize; result != null && i < newSize; i++) result[i] = 0;
        return result;
    }

    internal static int memcpy_s(void* destination, uint destinationSize, void* source, uint count)
    {
        if (count == 0) return 0;
        if (destination == null || source == null) return 22; // EINVAL
        if (count > destinationSize) return 34; // ERANGE
        Buffer.MemoryCopy(source, destination, destinationSize, count);
        return 0;
    }

    // Single-byte code page: the multibyte copy stops at the terminator and pads with zeros.
    internal static byte* _mbsnbcpy(byte* destination, byte* source, uint count)
    {
        uint i = 0;
        for (; i < count && source[i] != 0; i++) destination[i] = source[i];
        for (; i < count; i++) destination[i] = 0;
        return destination;
    }

    internal static byte* _mbsrchr(byte* text, uint character)
    {
        byte* found = null;
        for (byte* p = text; ; p++)
        {
            if (*p == (byte)character) found = p;
            if (*p == 0) return found;
        }
    }

    // Ends the C runtime's use without ending the process: flushes every open stream.
    internal static void _cexit() { fflush(null); }
}
