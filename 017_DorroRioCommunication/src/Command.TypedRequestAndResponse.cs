/*
 * Adds typed Request and Response properties over the untyped Command by passing both type
 * arguments to the base constructor and casting the base object values on each read and write.
 */
namespace DorroRio.Communication
{
	public class Command<TRequestType, TResponseType> : Command
	{
		public Command(string name, Connection connection) : base(name, connection, typeof(TResponseType), typeof(TRequestType))
		{
		}

		public Command(string name, Connection connection, TRequestType request)
			: base(name, connection, typeof(TResponseType), typeof(TRequestType))
		{
			this.Request = request;
		}

		public Command(string name, Connection connection, TRequestType request, TResponseType response)
			: base(name, connection, typeof(TResponseType), typeof(TRequestType))
		{
			this.Request = request;
			this.Response = response;
		}

		/// <summary>
		/// Leaves the connection and RequestType unset, so Execute throws InvalidOperationException
		/// until Connection is assigned.
		/// </summary>
		internal Command(string name)
			: base(name, typeof(TResponseType))
		{
		}

		/// <summary>
		/// Reading casts the base value, which the base getter may first create through the dynamic
		/// object factory when TRequestType implements IEcfDynamicObject.
		/// </summary>
		public TRequestType Request
		{
			get
			{
				return (TRequestType)base.Request;
			}
			set
			{
				base.Request = (object)value;
			}
		}

		/// <summary>
		/// Writes go through the base setter's type check, which any TResponseType value passes
		/// while ResponseType stays typeof(TResponseType).
		/// </summary>
		public TResponseType Response
		{
			get
			{
				return (TResponseType)base.Response;
			}
			set
			{
				base.Response = (object)value;
			}
		}
	}
}
