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
