/*
 * Names the application and version whose status the remover clears; both pass unchanged to the
 * handler.
 */
using System;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.Actions.API
{
    public class ApplicationApiStatusRemoverModel
    {
        public Application Application { get; set; }

        public Version Version { get; set; }
    }
}
