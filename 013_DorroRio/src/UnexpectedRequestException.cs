using System;

namespace DorroRio
{
    /// <summary>
    /// Thrown when a request holds something the code never expects from a well-behaved caller
    /// (for example a type name built to slow down type resolution).
    /// </summary>
    [Serializable]
    public class UnexpectedRequestException : Exception
    {
        public UnexpectedRequestException(string message)
            : base(message)
        {
        }
    }
}
