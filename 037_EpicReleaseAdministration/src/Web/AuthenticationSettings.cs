/*
 * Mutable settings that hold a set of authentication values and a flag that turns their override
 * on.
 */
using System;

namespace Epic.Release.Administration.Web
{
    public class AuthenticationSettings : IAuthenticationSettings
    {
        public AuthenticationValues AuthenticationValues { get; set; }

        public Boolean EnableOverride { get; set; }
    }
}
