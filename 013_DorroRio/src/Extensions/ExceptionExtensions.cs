namespace DorroRio.Extensions
{
    using System;

    /// <summary>  
    /// A collection of extension methods for exceptions.  
    /// </summary>  
    public static class ExceptionExtensions
    {
        /// <summary>  
        /// Returns inner exception Type of the <code>Exception</code> object.  
        /// </summary>  
        /// <param name="ex">The exception.</param>  
        /// <param name="innerExceptionType">The type of the exception you are finding in the stack.</param>  
        /// <returns>The matching exception type; otherwise, <code>null</code> if not found.</returns>  
        public static Exception GetInnerException(this Exception ex, Type innerExceptionType)
        {
            if (innerExceptionType == null)
            {
                throw new ArgumentNullException("innerExceptionType");
            }

            Exception loopEx = ex;
            // The walk starts at ex itself, so ex is returned when it already matches.
            // IsInstanceOfType also accepts subclasses of innerExceptionType. A null ex, or a
            // chain with no match, ends with null.
            while (loopEx != null && !innerExceptionType.IsInstanceOfType(loopEx))
            {
                loopEx = loopEx.InnerException;
            }

            return loopEx;
        }

        /// <summary>  
        /// Checks to see if an exception of a given type exists in the current stack.  
        /// </summary>  
        /// <param name="ex">The exception.</param>  
        /// <param name="innerExceptionType">The type of the exception you are  
        /// searching for in the stack.</param>  
        /// <returns><code>true</code> if an exception with the given type exists;  
        /// otherwise, <code>  
        /// false</code ></returns>  
        public static bool HasInnerException(this Exception ex, Type innerExceptionType)
        {
            // A null ex gives false rather than throwing, because the walk in GetInnerException
            // never starts; a null type still throws ArgumentNullException.
            return ex.GetInnerException(innerExceptionType) != null;
        }
    }
}
