/*
 * Implementers expose ClearData, returning a bool, and ClearInstant, returning a DateTime.
 */
using System;
namespace Epic.Clinical.ICU
{
    public interface IClearable
    {
        bool ClearData();
        DateTime ClearInstant();
    }
}
