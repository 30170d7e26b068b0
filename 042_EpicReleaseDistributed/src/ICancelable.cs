namespace Epic.Release.Distributed
{
    public interface ICancelable
    {
        void RequestCancellation();
    }
}
