/*
 * Stand-in for the C runtime's native start-up state.
 */
internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}
