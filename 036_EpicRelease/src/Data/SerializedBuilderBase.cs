namespace Epic.Release.Data
{
    /// <summary>Supplies the context a builder is constructed with (its constructor arguments).</summary>
    public interface IBuildContextProvider
    {
        object[] GetContext();
    }

    /// <summary>No context: builders are constructed with their parameterless constructor.</summary>
    public class EmptyContextProvider : IBuildContextProvider
    {
        public object[] GetContext() => new object[0];
    }

    public interface ISerializedBuilder<in TConfiguration, out TInterface>
    {
        TInterface Build(TConfiguration configuration);
    }

    /// <summary>A builder of a TInterface (or of anything it is) from its deserialized configuration.</summary>
    public interface ISerializedBuilder<out TInterface>
    {
        TInterface Build(object configuration);
    }

    /// <summary>A builder whose configuration is deserialized from a <see cref="SerializedBuilderSpecification"/>.</summary>
    public abstract class SerializedBuilderBase<TInterface> : ISerializedBuilder<TInterface>
    {
        public abstract TInterface Build(object configuration);
    }

    public abstract class SerializedBuilderBase<TConfiguration, TInterface> : SerializedBuilderBase<TInterface>, ISerializedBuilder<TConfiguration, TInterface>
    {
        public abstract TInterface Build(TConfiguration configuration);

        public sealed override TInterface Build(object configuration) => Build((TConfiguration)configuration);
    }
}
