using System;
using System.Collections.Generic;

namespace Epic.Release.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The messages of the exception and all its inner exceptions (every one of an aggregate's), outermost first.
        /// </summary>
        public static string GetAllExceptionMessages(this Exception exception, string separator = " ")
        {
            var messages = new List<string>();
            Collect(exception, messages);
            return string.Join(separator, messages);
        }

        /// <summary>
        /// Whether the exception or any of its inner exceptions (every one of an aggregate's) is a <typeparamref name="T"/>.
        /// </summary>
        public static bool Contains<T>(this Exception exception) where T : Exception
        {
            if (exception == null)
            {
                return false;
            }

            if (exception is T)
            {
                return true;
            }

            if (exception is AggregateException aggregate)
            {
                foreach (var inner in aggregate.InnerExceptions)
                {
                    if (inner.Contains<T>())
                    {
                        return true;
                    }
                }

                return false;
            }

            return exception.InnerException.Contains<T>();
        }

        private static void Collect(Exception exception, List<string> messages)
        {
            if (exception == null)
            {
                return;
            }

            messages.Add(exception.Message);
            if (exception is AggregateException aggregate)
            {
                foreach (var inner in aggregate.InnerExceptions)
                {
                    Collect(inner, messages);
                }
            }
            else
            {
                Collect(exception.InnerException, messages);
            }
        }
    }
}
