/*
 * Lists and revokes dynamic OAuth2 clients through commands whose names the subclasses supply.
 * Each public call opens its own logged-in connection from the connection generator, creates a
 * typed command on it, sets the request, executes the command and returns the response. The using
 * declaration disposes the connection when the method exits, including on exceptions.
 */
using System;
using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
	public abstract class OAuth2DynamicClientOperator<T>: IOAuth2DynamicClientOperator<T> where T: DynamicClient
	{
		private readonly IOAuth2ConnectionGenerator _connectionGenerator;
		/// <summary>
		/// The parameterless constructor builds a generator over
		/// OdbConnectionWrapper.GetConnection; the internal one accepts another generator and
		/// rejects null.
		/// </summary>
		public OAuth2DynamicClientOperator(): this(new OAuth2ConnectionGenerator(OdbConnectionWrapper.GetConnection)) { }

		internal OAuth2DynamicClientOperator(IOAuth2ConnectionGenerator connectionGenerator)
		{
			_connectionGenerator = connectionGenerator ??
			                      throw new ArgumentNullException(nameof(connectionGenerator));
		}
		
		protected abstract string RevokeDynamicClientsCommand { get; }
		protected abstract string GetDynamicClientsCommand { get; }
		
		public IGetDynamicClientsResponse<T> GetDynamicClients(string filter, IOAuth2RegistrationActionInput registrationActionInput)
		{
			using var odbConnection = _connectionGenerator.ConnectToEnvironmentAndLogin(registrationActionInput);
			var command = odbConnection.CreateCommand<GetDynamicClientsRequest, GetDynamicClientsResponseBase<T>>(GetDynamicClientsCommand);
			command.Request = new GetDynamicClientsRequest {Filter = filter};
			command.Execute();
			return command.Response;
		}

		public RevokeDynamicClientsResponse RevokeDynamicClients(List<string> clientIds, IOAuth2RegistrationActionInput registrationActionInput)
		{
			using var odbConnection = _connectionGenerator.ConnectToEnvironmentAndLogin(registrationActionInput);
			var command = odbConnection.CreateCommand<RevokeDynamicClientsRequest, RevokeDynamicClientsResponse>(RevokeDynamicClientsCommand);
			// A copy of clientIds is sent, so later changes to the caller's list do not reach the
			// request; a null list throws here.
			command.Request = new RevokeDynamicClientsRequest {ClientIds = new List<string>(clientIds)};
			command.Execute();
			return command.Response;
		}
	}
}
