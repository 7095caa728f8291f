/*
 * Stand-in for the C++/CLI runtime's class that names this module (CrtImplementationDetails::ThisModule).
 */
namespace c
{
    internal static class ThisModule
    {
    }
}
