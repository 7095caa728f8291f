/*
 * Stand-in for the GDI+ status code: the code compares results with Ok and stores them as int.
 */
namespace Gdiplus
{
    internal enum Status
    {
        Ok,
        GenericError,
        InvalidParameter,
        OutOfMemory,
        ObjectBusy,
        InsufficientBuffer,
        NotImplemented,
        Win32Error
    }
}
