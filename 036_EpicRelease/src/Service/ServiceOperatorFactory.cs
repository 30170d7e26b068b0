using System;

namespace Epic.Release.Service
{
	public class ServiceOperatorFactory : IServiceOperatorFactory
	{
		private readonly IServiceUpdateConfiguration _configuration;
		private readonly bool _whatIf;

		/// <param name="whatIf">Only report the changes, make none.</param>
		public ServiceOperatorFactory(IServiceUpdateConfiguration configuration, bool whatIf)
		{
			_configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
			_whatIf = whatIf;
		}

		public IServiceOperator GetServiceOperator() => new ServiceOperator(_configuration, _whatIf);
	}
}
