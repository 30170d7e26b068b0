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

    /// <summary>A builder whose configuration is deserialized from a <see cref="SerializedBuilderSpecification"/>.</summary>
    public abstract class SerializedBuilderBase<TInterface>
    {
        public abstract TInterface Build(object configuration);
    }

    public abstract class SerializedBuilderBase<TConfiguration, TInterface> : SerializedBuilderBase<TInterface>, ISerializedBuilder<TConfiguration, TInterface>
    {
        public abstract TInterface Build(TConfiguration configuration);

        public sealed override TInterface Build(object configuration) => Build((TConfiguration)configuration);
    }
}
