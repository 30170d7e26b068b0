/*
 * Shortcut for a command whose request is typed as object and whose response is typed as
 * TResponseType.
 */
namespace DorroRio.Communication
{
	public class Command<TResponseType> : Command<object, TResponseType>
	{
		public Command(string name, Connection connection)
			: base(name, connection)
		{
		}
	}
}
