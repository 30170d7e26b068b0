/*
 * Supplies the IIS application to validate, the application pool state it is expected to have, and
 * whether a pool in another state is only a warning.
 */
using System;
using Epic.Release.Administration;
using Microsoft.Web.Administration;

namespace Epic.Release.Validation.Web
{
    public interface IIisApplicationValidationConfiguration
    {
        IIisApplicationDefinition ApplicationDefinition { get; }
        Boolean TreatApplicationPoolNotInExpectedStateAsWarning { get; }
        ObjectState ApplicationPoolExpectedState { get; }
    }
}
