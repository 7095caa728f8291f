/*
 * Stand-in for the C++/CLI runtime's start-up progress record (CrtImplementationDetails::Progress)
 * that the module's stage fields are typed with.
 */
namespace c
{
    internal static class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }
}
