using System;

namespace Epic.Release.Generation.Attributes
{
    /// <summary>
    /// The enumeration whose members a generated select list offers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OptionsAttribute : Attribute
    {
        public OptionsAttribute(Type optionsType, OptionsValueType valueType)
        {
            OptionsType = optionsType;
            ValueType = valueType;
        }

        public Type OptionsType { get; }

        public OptionsValueType ValueType { get; }
    }
}
