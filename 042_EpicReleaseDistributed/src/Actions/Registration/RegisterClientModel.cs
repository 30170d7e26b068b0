namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// The model every client registration action's own model derives from: which environment the
    /// application registers with, and under which application name the server hands out its token.
    /// </summary>
    public class RegisterClientModel : IRegisterClientModel
    {
        /// <inheritdoc />
        public int EnvironmentId { get; set; }

        /// <inheritdoc />
        public string ApplicationName { get; set; }
    }
}
