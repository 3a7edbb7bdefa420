// Stand-in for the Lorvator.Logging library, which no registry serves: writes each message as a line to standard error.
using System;

namespace Lorvator.Logging
{
    public static class Trace
    {
        public static void WriteLine(String message, Boolean option)
        {
            Console.Error.WriteLine(message);
        }
    }
}
