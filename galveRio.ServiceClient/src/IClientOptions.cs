namespace galveRio.ServiceClient
{
    /// <summary>
    /// Where a service client sends its calls, e.g. "http://127.0.0.1:51801".
    /// </summary>
    public interface IClientOptions
    {
        string BaseUri { get; }
    }
}
