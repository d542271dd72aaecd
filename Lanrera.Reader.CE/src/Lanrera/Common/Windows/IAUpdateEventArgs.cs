/*
 * Wraps one IAUpdateExitCodes value as EventArgs; it is set only in the constructor and exposed
 * read-only through ExitCode.
 */
using System;

namespace Lanrera.Common.Windows
{
    public class IAUpdateEventArgs : EventArgs
    {
        private IAUpdateExitCodes _exitCode;

        public IAUpdateEventArgs(IAUpdateExitCodes exitCode)
        {
            _exitCode = exitCode;
        }

        public IAUpdateExitCodes ExitCode
        {
            get { return _exitCode; }
        }
    }
}
