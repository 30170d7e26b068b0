using System;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to <c>System.Exception</c>.
  /// </summary>
  public static class ExceptionExtensions
  {
    /// <summary>
    /// Returns the first exception in a chain of inner exceptions that matches <paramref name="innerExceptionType"/>.
    /// </summary>
    /// <param name="ex">This exception.</param>
    /// <param name="innerExceptionType">The type of the inner exception to search for.</param>
    /// <returns>
    /// The first exception (may be this exception) in the chain of inner exceptions that is an instance of
    /// <paramref name="innerExceptionType"/> or <c>null</c> of no such exception exists.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="innerExceptionType"/> is <c>null</c>.
    /// </exception>
    public static Exception GetInnerException(this Exception ex, Type innerExceptionType)
    {
      if (innerExceptionType == null)
      {
        throw new ArgumentNullException("innerExceptionType");
      }

      Exception innerException = ex;
      // The current exception is tested first, so it can be the match. Subclasses of the type also
      // match.
      while ((innerException != null) && !innerExceptionType.IsInstanceOfType(innerException))
      {
        innerException = innerException.InnerException;
      }

      return innerException;
    }

    /// <summary>
    /// Determines whether this exception has an inner exception (or itself is an exception) of the specified type.
    /// </summary>
    /// <param name="ex">This exception.</param>
    /// <param name="innerExceptionType">The type of the inner exception to search for.</param>
    /// <returns>
    /// <c>true</c> if an exception was found on the inner exception chain of this exception that is an instance of
    /// <paramref name="innerExceptionType"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="innerExceptionType"/> is <c>null</c>.
    /// </exception>
    public static bool HasInnerException(this Exception ex, Type innerExceptionType)
    {
      return ex.GetInnerException(innerExceptionType) != null;
    }
  }
}
