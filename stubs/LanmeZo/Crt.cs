/*
 * Stand-in for the Microsoft C runtime's secure wide-string functions (outside code): wchar_t is
 * two bytes there, as C#'s char, so the C library of this platform cannot serve them. Same results:
 * 0 on success; EINVAL (22) for a null argument and ERANGE (34) when the result does not fit, with
 * the destination set to an empty string.
 */
public static unsafe class Crt
{
    public static int wcscpy_s(char* dest, uint size, char* src)
    {
        if (dest == null || size == 0) return 22;
        if (src == null) { *dest = '\0'; return 22; }
        uint i = 0;
        for (; i < size; i++)
        {
            dest[i] = src[i];
            if (src[i] == '\0') return 0;
        }
        *dest = '\0';
        return 34;
    }

    public static int wcscat_s(char* dest, uint size, char* src)
    {
        if (dest == null || size == 0) return 22;
        if (src == null) { *dest = '\0'; return 22; }
        uint n = 0;
        while (n < size && dest[n] != '\0') n++;
        if (n == size) { *dest = '\0'; return 22; }
        int r = wcscpy_s(dest + n, size - n, src);
        if (r != 0) *dest = '\0';
        return r;
    }
}
