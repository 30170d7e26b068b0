using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.Communication.Configuration;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// Class for selecting an endpoint for a server.  It does NOT
    /// actually send any messages, so using this class does not guarantee
    /// that any of the selected endpoints are actually reachable. These are
    /// static members, so they may also be used without creating an instance of
    /// this class.
    /// </summary>
    internal static class ScpSelector
    {
        /// <summary>
        /// Shared, so that successive selections draw from one sequence.
        /// </summary>
        private static readonly Random s_staticListRandomizer = new Random();

        /// <summary>
        /// Selects a SCP endpoint for the client to connect to. All SCPs
        /// in the Static SCP Server List are available for selection.
        /// If no SCPs are listed as candidates then a <see cref="System.Exception"/>
        /// will be thrown.
        /// </summary>
        /// <returns>Selected SCP endpoint.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static EndpointConfig SelectScp(SharedConnectionProviderSettings scpSettings, bool wirelessModeEnabled)
        {
            // wirelessModeEnabled does not affect the choice; every listed server is a candidate.
            if (scpSettings == null)
                throw new ArgumentNullException("scpSettings");
            // No inner exception is passed, so a failure reports only this message.
            return SelectScpFromStaticList(scpSettings, "There are no shared connection providers listed.", null);
        }

        /// <summary>
        /// Select a SCP endpoint randomly from the Static SCP Server List.
        /// NOTE: This function will throw a <see cref="System.Exception"/> if there are no SCPs
        /// defined in the current caller configuration.
        /// </summary>
        /// <param name="scpSettings">A settings object containing the static list of SCP server addresses.</param>
        /// <param name="errorMessage">An error message describing the encounter error.</param>
        /// <param name="innerEx">An inner exception to be thrown along with the SCP selection <see cref="System.Exception"/>.</param>
        /// <returns>A server end point address of the SCP server that has been selected to use.</returns>
        /// <exception cref="System.Exception">This is thrown when the list of available SCP addresses is empty.</exception>
        private static EndpointConfig SelectScpFromStaticList(
            SharedConnectionProviderSettings scpSettings,
            string errorMessage,
            Exception innerEx)
        {
            var endPoints = scpSettings.Servers;
            // A null list and an empty list both throw a plain Exception carrying errorMessage.
            if (endPoints != null && endPoints.Count > 0)
            {
                int randomNumber;
                // A single entry skips the random draw; Next(1) would also return 0.
                if (endPoints.Count == 1)
                {
                    randomNumber = 0;
                }
                else
                {
                    // Next(n) returns 0 to n-1 with equal likelihood. With three servers the index
                    // is 0, 1 or 2.
                    randomNumber = s_staticListRandomizer.Next(endPoints.Count);
                }
                return endPoints[randomNumber];
            }
            else
            {
                throw new Exception(errorMessage, innerEx);
            }
        }
    }
}
