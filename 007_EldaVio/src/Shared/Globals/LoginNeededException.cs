/*
 * Declares an exception type with only a parameterless constructor and no message.
 */
using System;

namespace EldaVio.Shared.Globals
{
    public class LoginNeededException : Exception
    {
        public LoginNeededException()
        {
        }
    }
}
