// Stand-in for the WinRT types that OAuth2Base and SignInOutWebView use to read the publisher
// device id. Off Windows no package projects them for .NET Framework, so the project compiles
// this file instead. The id is this machine's own: /etc/machine-id, read as a GUID.
namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
    }

    internal sealed class ByteBuffer : IBuffer
    {
        internal byte[] Bytes;
    }

    public sealed class DataReader
    {
        private byte[] bytes;

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader { bytes = ((ByteBuffer)buffer).Bytes };
        }

        public global::System.Guid ReadGuid()
        {
            return new global::System.Guid(bytes);
        }
    }
}

namespace Windows.System.Profile
{
    using Windows.Storage.Streams;

    public enum SystemIdentificationSource
    {
        None,
        Registry
    }

    public sealed class SystemIdentificationInfo
    {
        public IBuffer Id { get; internal set; }
        public SystemIdentificationSource Source { get; internal set; }
    }

    public static class SystemIdentification
    {
        public static SystemIdentificationInfo GetSystemIdForPublisher()
        {
            var info = new SystemIdentificationInfo { Source = SystemIdentificationSource.None };
            const string path = "/etc/machine-id";
            if (global::System.IO.File.Exists(path))
            {
                string id = global::System.IO.File.ReadAllText(path).Trim();
                info.Id = new ByteBuffer { Bytes = global::System.Guid.ParseExact(id, "N").ToByteArray() };
                info.Source = SystemIdentificationSource.Registry;
            }
            return info;
        }
    }
}
