/*
 * Part of the host stand-in: hands the plug-in's code a native pointer (CArMaterial*, CArLight*,
 * CCPServices*, ...) for a managed stand-in object of the host document, and finds the object
 * again from the pointer. The pointer addresses unmanaged memory of the native type's size whose
 * first four bytes hold a GCHandle to the object, as the plug-in's own gcroot holders do.
 */
using System;
using System.Runtime.InteropServices;

public static unsafe class NativeObject
{
    public static T* Alloc<T>(object target) where T : unmanaged
    {
        int size = Math.Max(sizeof(T), 8);
        byte* p = (byte*)Marshal.AllocHGlobal(size);
        for (int i = 0; i < size; i++) p[i] = 0;
        *(int*)p = (int)GCHandle.ToIntPtr(GCHandle.Alloc(target));
        return (T*)p;
    }

    public static object Get(void* p)
    {
        if (p == null || *(int*)p == 0) return null;
        return GCHandle.FromIntPtr(new IntPtr(*(int*)p)).Target;
    }

    public static T Get<T>(void* p) where T : class
    {
        return Get(p) as T;
    }

    public static void Free(void* p)
    {
        if (p == null) return;
        if (*(int*)p != 0) GCHandle.FromIntPtr(new IntPtr(*(int*)p)).Free();
        Marshal.FreeHGlobal((IntPtr)p);
    }
}
