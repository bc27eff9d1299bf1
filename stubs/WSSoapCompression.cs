// A small stand-in for the outside WSSoapCompression library (not served by NuGet), written for
// this project from its callers in src/PSWS (the [WSCompression(CompressionLevels.High)] attribute
// on the PLWS SOAP client methods). It is not the published library.
//
// Wire format (client side, both directions):
//   - The HTTP Content-Type stays text/xml; no Content-Encoding header is added.
//   - Request body: the whole serialized SOAP envelope, gzipped (RFC 1952, starts with 0x1f 0x8b).
//   - Response body: expected gzipped the same way. A body that does not start with 0x1f 0x8b
//     (for example a plain SOAP fault) is passed on unchanged.
// A stand-in service must gunzip each request body and gzip each reply body.
using System;
using System.IO;
using System.IO.Compression;
using System.Web.Services.Protocols;

namespace WSSoapCompression
{
    public enum CompressionLevels
    {
        High
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class WSCompressionAttribute : SoapExtensionAttribute
    {
        private int priority;

        public WSCompressionAttribute(CompressionLevels level)
        {
            this.Level = level;
        }

        public CompressionLevels Level { get; private set; }

        public override Type ExtensionType
        {
            get { return typeof(WSCompressionExtension); }
        }

        public override int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }
    }

    public class WSCompressionExtension : SoapExtension
    {
        private Stream oldStream;
        private Stream newStream;
        private CompressionLevel level = CompressionLevel.Optimal;

        public static CompressionLevel ToCompressionLevel(CompressionLevels level)
        {
            switch (level)
            {
                case CompressionLevels.High:
                default:
                    return CompressionLevel.Optimal;
            }
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            var compression = attribute as WSCompressionAttribute;
            return ToCompressionLevel(compression != null ? compression.Level : CompressionLevels.High);
        }

        public override object GetInitializer(Type serviceType)
        {
            return CompressionLevel.Optimal;
        }

        public override void Initialize(object initializer)
        {
            this.level = initializer is CompressionLevel ? (CompressionLevel)initializer : CompressionLevel.Optimal;
        }

        public override Stream ChainStream(Stream stream)
        {
            this.oldStream = stream;
            this.newStream = new MemoryStream();
            return this.newStream;
        }

        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.AfterSerialize:
                    this.Compress();
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    this.Decompress();
                    break;
            }
        }

        private void Compress()
        {
            this.newStream.Position = 0;
            using (var gzip = new GZipStream(this.oldStream, this.level, true))
            {
                this.newStream.CopyTo(gzip);
            }
            this.oldStream.Flush();
        }

        private void Decompress()
        {
            var received = new MemoryStream();
            this.oldStream.CopyTo(received);
            byte[] bytes = received.ToArray();
            this.newStream.SetLength(0);
            if (bytes.Length >= 2 && bytes[0] == 0x1f && bytes[1] == 0x8b)
            {
                using (var gzip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
                {
                    gzip.CopyTo(this.newStream);
                }
            }
            else
            {
                this.newStream.Write(bytes, 0, bytes.Length);
            }
            this.newStream.Position = 0;
        }
    }
}
