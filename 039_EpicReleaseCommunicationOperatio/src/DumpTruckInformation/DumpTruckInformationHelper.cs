/*
 * Resolves a user identifier to a CID by running one of two named commands over an injected
 * operational-database connection. GetUserCid checks the input and picks the path by
 * UserInputType. Each path checks the length, builds a typed request, executes the command and
 * returns the response's CID. Any exception passes through a check that turns a command-exists
 * failure into NotImplementedException and rethrows everything else unchanged.
 */
using System;

namespace Epic.Release.Communication.OperationalDatabase.DumpTruckInformation
{
	public class DumpTruckInformationHelper
	{
		/// <summary>
		/// Command names passed to CreateCommand; each one is paired with its own request type.
		/// </summary>
		private const string ConvertEmpIdToUserCidCommand = "DorroRio.DumpTruck.ConvertEMPIDToCID";
        private const string ConvertSystemLoginToUserCidCommand = "DorroRio.DumpTruck.ConvertSystemLoginToCID";

        private readonly IOdbConnection _connection;

        public DumpTruckInformationHelper(IOdbConnection connection)
        {
	        _connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        /// <summary>
        /// Get user CID using the DumpTruck API. Returns null if the CID couldn't be obtained.
        /// </summary>
        /// <param name="userId">The user id to lookup CID for.</param>
        /// <param name="userInputType">The type of input userId is. </param>
        /// <returns>CID of the user or null if not found.</returns>
        public virtual string GetUserCid(string userId, UserInputType userInputType)
        {
	        // Both null and empty input fail here with ArgumentNullException, before any command
	        // runs.
	        if (string.IsNullOrEmpty(userId))
	        {
		        throw new ArgumentNullException(nameof(userId));
	        }
	        try
	        {
		        switch (userInputType)
		        {
                    case UserInputType.SystemLogin:
			        {
				        // The login is upper-cased before the 192-character check and before it is
				        // sent, so "abc" is sent as "ABC".
				        return GetUserCidFromSystemLogin(userId.ToUpper());
			        }
					case UserInputType.EmpId:
			        {
						return GetUserCidFromEmpId(userId);
			        }
		        }

				// Reached only for enum values other than the two handled cases; it also passes
				// through the catch below.
				throw new InvalidOperationException("Not a valid user input type");
	        }
	        catch (Exception e)
	        {
		        // This either throws NotImplementedException in place of e or returns, and then
		        // the bare throw rethrows e with its stack trace.
		        ThrowNotImplementedExceptionIfCommandNotFound(e);
		        throw;
	        }
        }

        private string GetUserCidFromEmpId(string userId)
        {
	        // A 16-character id passes; a 17-character id throws before any command is created.
	        if (userId.Length > 16)
	        {
		        throw new InvalidOperationException("User input is too long to use for EMP ID");
	        }
	        var command =
		        _connection.CreateCommand<GetUserCidFromEmpIdRequest, GetUserCidResponse>(ConvertEmpIdToUserCidCommand);
	        command.Request = new GetUserCidFromEmpIdRequest()
	        {
		        EMPID = userId
	        };
	        command.Execute();
	        return command.Response.CID;
        }
        
        private string GetUserCidFromSystemLogin(string userId)
        {
	        if (userId.Length > 192)
	        {
		        throw new InvalidOperationException("User input is too long to use for System login");
	        }
	        var command =
		        _connection.CreateCommand<GetUserCidFromSystemLoginRequest, GetUserCidResponse>(ConvertSystemLoginToUserCidCommand);
	        command.Request = new GetUserCidFromSystemLoginRequest()
	        {
		        SystemLogin = userId
	        };
	        command.Execute();
	        return command.Response.CID;
        }

        private void ThrowNotImplementedExceptionIfCommandNotFound(Exception ex)
        {
	        if (ex.IsCommandExistsException())
	        {
		        throw new NotImplementedException();
	        }
        }
	}
}
