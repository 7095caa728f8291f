/*
 * Stand-in for the C++/CLI runtime's module load error (CrtImplementationDetails::ModuleLoadException):
 * the message names the start-up stage that failed.
 */
using System;

namespace c
{
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
