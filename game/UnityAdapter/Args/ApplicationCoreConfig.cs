namespace UnityAdapter.Args
{
    public class ApplicationCoreConfig
    {
    }
}
