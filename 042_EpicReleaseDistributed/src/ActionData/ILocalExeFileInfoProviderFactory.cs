using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.ActionData
{
    public interface ILocalExeFileInfoProviderFactory
    {
        LocalExeFileInfoProvider Build(ILocalExeInfo exeInfo);
    }
}
