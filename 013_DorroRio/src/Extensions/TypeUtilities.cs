namespace DorroRio.Extensions
{
    using System;

    /// <summary>
    /// Class <b>TypeUtilities</b> provides methods for reflection
    /// </summary>
    public static class TypeUtilities
    {
        /// <summary>
        /// A type name is rejected when any of these characters occurs more often than its
        /// threshold.
        /// </summary>
        private const char GenericIndicatorChar = '`';
        private const char ArrayIndicatorChar = '[';
        private const char NestingIndicatorChar = '+';
        /// <summary>
        /// The test is strictly greater than, so exactly 10 occurrences are still accepted.
        /// </summary>
        private const int GenericThreshold = 10;
        private const int ArrayThreshold = 10;
        private const int NestingIndicatorThreshold = 10;

        /// <summary>
        /// This check uses greater-or-equal: 5000 characters is rejected and 4999 passes on to the
        /// counts.
        /// </summary>
        internal const int LengthThreshold = 5000;

        /// <summary>
        /// Returns the type where the typeName is the query string.  Supports full namespace and class reference.  For a class
        /// within referencing SOAP and belonging to Connect, you would pass:
        /// Epic.SOAP.Connect.UserManagerClient
        /// </summary>
        /// <param name="typeName">The full class name and namespace to search for.</param>
        /// <returns>The type matching the parameters; null if no type found.</returns>
        public static Type GetType(string typeName)
        {
            // The name is checked before Type.GetType, so a rejected name never reaches the
            // type-name parser. A null name passes the check, and Type.GetType then throws
            // ArgumentNullException.
            ThrowIfUnsafeTypeName(typeName);
            return Type.GetType(typeName);
        }

        /// <summary>
        /// Returns the type where the typeName is the query string.  Supports full namespace and class reference.  For a class
        /// within referencing SOAP and belonging to Connect, you would pass:
        /// Epic.SOAP.Connect.UserManagerClient
        /// </summary>
        /// <param name="typeName">The full class name and namespace to search for.</param>
        /// <param name="throwOnError">Determines if an exception occurs.  Set to true if an exception is expected when searching.</param>
        /// <returns>The type matching the parameters; null if no type found.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Passed in to get the type.  Can be null.")]
        public static Type GetType(string typeName, bool throwOnError)
        {
            // Same check as GetType(string). A rejected name throws UnexpectedRequestException
            // even when throwOnError is false.
            ThrowIfUnsafeTypeName(typeName);
            return Type.GetType(typeName, throwOnError);
        }

        /// <summary>
        /// Returns the type where the typeName is the query string.  Supports full namespace and class reference.  For a class
        /// within referencing SOAP and belonging to Connect, you would pass:
        /// Epic.SOAP.Connect.UserManagerClient
        /// </summary>
        /// <param name="typeName">The full class name and namespace to search for.</param>
        /// <param name="throwOnError">Determines if an exception occurs.  Set to true if an exception is expected when searching.</param>
        /// <param name="ignoreCase">Determines if the type name is case insensitive.</param>
        /// <returns>The type matching the parameters; null if no type found.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Passed in to get the type.  Can be null.")]
        public static Type GetType(string typeName, bool throwOnError, bool ignoreCase)
        {
            // Same check as GetType(string). A rejected name throws UnexpectedRequestException
            // even when throwOnError is false.
            ThrowIfUnsafeTypeName(typeName);
            return Type.GetType(typeName, throwOnError, ignoreCase);
        }

        /// <summary>
        /// Gets the <see cref="Type"/> where the typeName is the query string, or null if it cannot be found.
        /// Supports full namespace and class reference.  For a class within referencing SOAP and 
        /// belonging to Connect, you would pass: Epic.SOAP.Connect.UserManagerClient. If typeName is null or unsafe, 
        /// returns null rather than a potentially changing exception.
        /// </summary>
        /// <param name="typeName">The full class name and namespace to search for.</param>
        /// <returns>The type matching the parameters; null if no type found.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "public API...")]
        public static Type TryGetType(string typeName)
        {
            // A rejected name gives null here instead of throwing. A null name is not rejected; it
            // reaches Type.GetType, and the exception is swallowed below.
            if (TypeUtilities.IsUnsafeTypeName(typeName))
            {
                return null;
            }

            try
            {
                // Unlike GetType(string), this lookup ignores case and does not throw when the
                // type is not found.
                return Type.GetType(typeName, false, true);
            }
            catch (Exception)
            {
                // Attempting to hide all exceptions because we need to make this method to behave exactly as Type.GetType() when possible.
                // Documented here: https://msdn.microsoft.com/en-us/library/w3f99sx1.aspx
                // NOTE: We can't document the specific exception        
                return null;
            }
        }

        /// <summary>
        /// Gets an instance of a <see cref="Type"/> where the typeName is the query string.
        /// Supports full namespace and class reference.  For a class within referencing SOAP and 
        /// belonging to Connect, you would pass: Epic.SOAP.Connect.UserManagerClient. If typeName is null or unsafe,
        /// returns null rather than a potentially changing exception.
        /// </summary>
        /// <param name="typeName">The full class name and namespace to search for.</param>
        /// <param name="args">An array of arguments that match in number, 
        /// order, and type the parameters of the constructor to invoke. 
        /// If args is an empty array or null, invokes the constructor that takes no parameters
        /// (also known as the default constructor).</param>
        /// <returns>The constructed instance of the type matching the parameters; null if no constructor found.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "public API...")]
        public static object TryCreateInstance(string typeName, params object[] args)
        {
            // A rejected name gives null, just like an unknown type.
            if (TypeUtilities.IsUnsafeTypeName(typeName))
            {
                return null;
            }

            try
            {
                // Only creating this type
                Type type = Type.GetType(typeName, false, true);
                if (type == null)
                {
                    return null;
                }

                // A null or empty args calls the parameterless constructor. Any failure returns
                // null, including a constructor that throws or a missing matching constructor, so
                // a null result cannot be traced to its cause.
                return Activator.CreateInstance(type, args);
            }
            catch (Exception)
            {
                // Attempting to hide all exceptions because we need to make this method to behave exactly as Type.GetType() when possible.
                // Documented here: https://msdn.microsoft.com/en-us/library/w3f99sx1.aspx
                // NOTE: We can't document the specific exception        
                return null;
            }
        }

        /// <summary>
        /// Throws an UnexpectedRequestException if the typeNames seems unsafe.
        /// </summary>
        /// <param name="typeName">The type name to check.</param>
        public static void ThrowIfUnsafeTypeName(string typeName)
        {
            // IsUnsafeTypeName is false for null, so typeName is non-null when Substring runs. The
            // message keeps at most the first 1000 characters.
            if (TypeUtilities.IsUnsafeTypeName(typeName))
            {
                // Truncate the type name for error logging
                throw new UnexpectedRequestException("An unexpected (potentially malicious) type name was detected: " + typeName.Substring(0, Math.Min(typeName.Length, 1000)));
            }
        }

        /// <summary>
        /// Checks if the provided <paramref name="typeName"/> is safe or potentially DOS attack from inefficient resolution algorithm.
        /// For details on the algorithm being circumvented, see here: https://github.com/dotnet/corefx/issues/24173
        /// </summary>
        /// <param name="typeName">The type name to check.</param>
        /// <returns>True if the type name is potentially exploiting an algorithm that is inefficient with respect to memory usage.</returns>
        public static bool IsUnsafeTypeName(string typeName)
        {
            // A null name counts as not unsafe; the callers leave null handling to Type.GetType.
            if (typeName == null)
            {
                return false;
            }

            // 1. fail quickly if type name is very long
            if (typeName.Length >= LengthThreshold)
            {
                return true;
            }

            // 2. fail quickly if type name contains too many nested type indicators
            if (HasAboveThresholdOfChar(typeName, NestingIndicatorChar, NestingIndicatorThreshold, out int numberOfNestingIndicators))
            {
                return true;
            }

            // 3. fail quickly if type name contains too many generic type indicators
            if (HasAboveThresholdOfChar(typeName, GenericIndicatorChar, GenericThreshold, out int numberOfGenericIndicators))
            {
                return true;
            }

            // because array notation allows for multiple dimensions each with its own comma we need
            // to allow a few characters extra for each generic type to have been successfully resolved above
            int arrayThreshold = ArrayThreshold + (numberOfGenericIndicators * 2);

            // 4. fail quickly if type name contains too many array type
            if (HasAboveThresholdOfChar(typeName, ArrayIndicatorChar, arrayThreshold, out int _))
            {
                return true;
            }

            // else looks safe
            return false;
        }

        /// <summary>
        /// Counts every occurrence of charToCheck in typeName and reports whether the count exceeds
        /// threshold. The full count goes out even past the threshold, because the generic count
        /// sets the array allowance.
        /// </summary>
        private static bool HasAboveThresholdOfChar(string typeName, char charToCheck, int threshold, out int count)
        {
            count = 0;
            // Each search resumes one character past the previous hit, so every occurrence is
            // counted once. The scan stays linear in the length, which is already limited to
            // LengthThreshold.
            for (int i = typeName.IndexOf(charToCheck); i != -1; i = typeName.IndexOf(charToCheck, i + 1))
            {
                count++;
            }

            return count > threshold;
        }
    }
}
