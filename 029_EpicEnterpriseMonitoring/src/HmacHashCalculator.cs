using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Class to compute HMAC hashes based on a secret and a list of inputs.
    /// </summary>
    public class HmacHashCalculator
    {
        /// <summary>
        /// Computes an HMAC hash based on a secret and an unlimited number of parameters of multiple types.
        /// </summary>
        /// <param name="secret">A shared secret (not null).</param>
        /// <param name="inputs">An arbitrary number of inputs (can be empty but not null).</param>
        /// <returns>The hash.</returns>
        /// <remarks>
        /// Only certain types of inputs are supported: string, EntryList,
        /// template wrapper of perf mon resource properties, Tag (perf mon), byte[] (perf mon),
        /// decimal or a primitive type. ResourcePropertiesWrapper, Tag, and byte[] are explicitly
        /// allowed and ignored because those types are needed and ignored in certain method calls
        /// in the perf mon code, but none of them have distinguishing characteristics,
        /// so they can be ignored.
        /// </remarks>
        public byte[] ComputeHmac(byte[] secret, object[] inputs)
        {
            if (secret == null)
                throw new ArgumentNullException(nameof(secret));
            if (inputs == null)
                throw new ArgumentNullException(nameof(inputs));

            var inputStrings = new List<string>();

            foreach (var input in inputs)
            {
                // Nulls contribute nothing, so [a, null, b] hashes the same as [a, b].
                if (input is null)
                    continue;

                if (input is string str)
                {
                    inputStrings.Add(str);
                    continue;
                }

                var inputType = input.GetType();

                if (inputType.IsPrimitive || inputType == typeof(decimal))
                {
                    // treat primitives as their string representation
                    var inputString = Convert.ToString(input, CultureInfo.InvariantCulture);
                    inputStrings.Add(inputString);
                    continue;
                }

                if (input is EntryList entryList)
                {
                    // If an EntryList has entries, add the first timestamp found (empty string if none)
                    var timeStamp = GetEntryListTimestamp(entryList);
                    // Null only when Entries is null. An empty list or missing timestamps add "",
                    // which still adds a separator.
                    if (timeStamp != null)
                        inputStrings.Add(timeStamp);
                    continue;
                }

                // Accept other known types but don't include them in the hash
                if (input is ResourcePropertiesWrapper || input is Tag || input is byte[])
                {
                    continue;
                }

                // If we get here, it's an unsupported input type
                throw new InvalidDataException("Unsupported input type for HMAC computation: " + inputType.FullName);
            }

            // ["a", "7"] becomes "a|7"; with no inputs the HMAC is taken over the empty string.
            var concatenatedInput = string.Join("|", inputStrings);

            // HMAC-SHA256 always returns 32 bytes, whatever the secret length.
            using (var hmac = new HMACSHA256(secret))
            {
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(concatenatedInput));
            }
        }

        private static string GetEntryListTimestamp(EntryList entryList)
        {
            if (entryList is null || entryList.Entries is null)
                return null;

            var timeStamp = string.Empty;
            foreach (var entry in entryList.Entries)
            {
                if (entry != null && !string.IsNullOrEmpty(entry.TimeStamp))
                {
                    timeStamp = entry.TimeStamp;
                    break;
                }
            }

            return timeStamp;
        }
    }
}
