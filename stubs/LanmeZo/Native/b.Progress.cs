/*
 * Stand-in for the C++/CLI runtime's start-up progress record that the module's fixed-address
 * fields are typed with.
 */
namespace b
{
    public static class Progress
    {
        public enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }
}
