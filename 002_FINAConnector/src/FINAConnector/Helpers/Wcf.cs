/*
 * Captures the raw SOAP traffic of a WCF client in two independent ways. InspectorBehavior, when
 * added to an endpoint, installs RawMessageInspector, which prints each reply and its HTTP status
 * and headers to the console. LoggingTextMessageEncodingBindingElement wraps the standard text
 * encoder, and the encoder it hands out appends the bytes of every request and response to a file
 * before passing them on. The WCF class only has an empty constructor.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.Text;


namespace FINAConnector.Helpers
{
    class WCF
    {
        public WCF()
        {
        }
    }

    public class RawMessageInspector : IClientMessageInspector
    {
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // A WCF message can be read only once. The buffered copy lets reply be replaced with
            // an unread message for the caller while a second copy is turned into text. The
            // int.MaxValue buffer size sets no practical cap.
            var buffer = reply.CreateBufferedCopy(int.MaxValue);
            reply = buffer.CreateMessage();

            // Print SOAP body
            var body = buffer.CreateMessage().ToString();
            Console.WriteLine("RAW RESPONSE:");
            Console.WriteLine(body);

            // Print HTTP status
            if (reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out var prop))
            {
                var http = (HttpResponseMessageProperty)prop;
                Console.WriteLine("HTTP STATUS: " + http.StatusCode);
                Console.WriteLine("HTTP HEADERS: " + http.Headers?.ToString());
            }
        }

        /// <summary>
        /// Requests pass through untouched and the correlation state is null.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            return null;
        }
    }

    public class InspectorBehavior : IEndpointBehavior
    {
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Only the client side does anything; the other three members are empty, so the
            // behavior has no effect on a service endpoint.
            clientRuntime.MessageInspectors.Add(new RawMessageInspector());
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    public sealed class LoggingTextMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        private readonly TextMessageEncodingBindingElement _inner;
        private readonly string _logPath;

        /// <summary>
        /// The version and encoding go to the inner text encoder. logPath needs a directory part,
        /// because LogBytes creates that directory before appending.
        /// </summary>
        public LoggingTextMessageEncodingBindingElement(MessageVersion version, Encoding encoding, string logPath)
        {
            _inner = new TextMessageEncodingBindingElement(version, encoding);
            _logPath = logPath;
        }

        public override MessageVersion MessageVersion
        {
            get => _inner.MessageVersion;
            set => _inner.MessageVersion = value;
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            var innerFactory = _inner.CreateMessageEncoderFactory();
            return new LoggingMessageEncoderFactory(innerFactory, _logPath);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // Registering itself in the binding parameters is how the transport finds this
            // encoding element and calls CreateMessageEncoderFactory. Without it the transport
            // would fall back to its default encoder, and nothing would be logged.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }

        /// <summary>
        /// Rebuilds the element from the inner element's version, write encoding and the same log
        /// path.
        /// </summary>
        public override BindingElement Clone()
            => new LoggingTextMessageEncodingBindingElement(_inner.MessageVersion, _inner.WriteEncoding, _logPath);

        public override T GetProperty<T>(BindingContext context)
            => _inner.GetProperty<T>(context);

        private sealed class LoggingMessageEncoderFactory : MessageEncoderFactory
        {
            private readonly MessageEncoderFactory _innerFactory;
            private readonly MessageEncoder _encoder;

            public LoggingMessageEncoderFactory(MessageEncoderFactory innerFactory, string logPath)
            {
                _innerFactory = innerFactory;
                _encoder = new LoggingMessageEncoder(innerFactory.Encoder, logPath);
            }

            /// <summary>
            /// One encoder instance is returned for every call, so all channels built from this
            /// factory log to the same file.
            /// </summary>
            public override MessageEncoder Encoder => _encoder;
            public override MessageVersion MessageVersion => _innerFactory.MessageVersion;
        }

        private sealed class LoggingMessageEncoder : MessageEncoder
        {
            private readonly MessageEncoder _inner;
            private readonly string _logPath;

            public LoggingMessageEncoder(MessageEncoder inner, string logPath)
            {
                _inner = inner;
                _logPath = logPath;
            }

            public override string ContentType => _inner.ContentType;
            public override string MediaType => _inner.MediaType;
            public override MessageVersion MessageVersion => _inner.MessageVersion;

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                // The whole buffer is logged as UTF-8 before decoding. The inner encoder still
                // receives the same segment and buffer manager.
                LogBytes("RESPONSE", buffer);
                return _inner.ReadMessage(buffer, bufferManager, contentType);
            }

            public override Message ReadMessage(System.IO.Stream stream, int maxSizeOfHeaders, string contentType)
            {
                // The incoming stream is copied fully into memory so it can be logged. The copy is
                // then rewound, so the inner encoder reads from its first byte.
                var ms = new System.IO.MemoryStream();
                stream.CopyTo(ms);
                var bytes = ms.ToArray();
                LogBytes("RESPONSE", new ArraySegment<byte>(bytes));
                ms.Position = 0;
                return _inner.ReadMessage(ms, maxSizeOfHeaders, contentType);
            }

            public override void WriteMessage(Message message, System.IO.Stream stream)
            {
                // The message is encoded into memory first so its bytes can be logged, and only
                // then copied to the real transport stream.
                var ms = new System.IO.MemoryStream();
                _inner.WriteMessage(message, ms);
                var bytes = ms.ToArray();
                LogBytes("REQUEST", new ArraySegment<byte>(bytes));
                stream.Write(bytes, 0, bytes.Length);
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                // The segment's Offset already accounts for messageOffset, so only the encoded
                // message bytes are logged.
                var seg = _inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
                LogBytes("REQUEST", seg);
                return seg;
            }

            private void LogBytes(string kind, ArraySegment<byte> segment)
            {
                // Any failure, such as a path with no directory part or a locked file, is
                // swallowed. Logging problems never stop a message from being sent or read.
                try
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_logPath)!);
                    var ts = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    // Each entry is two blank lines, a header such as "==== REQUEST <local time to
                    // the millisecond> ====", and then the message bytes decoded as UTF-8.
                    System.IO.File.AppendAllText(_logPath,
                        "\r\n\r\n" +
                        "==== " + kind + " " + ts + " ====" + "\r\n" +
                        Encoding.UTF8.GetString(segment.Array!, segment.Offset, segment.Count));
                }
                catch { /* ignore */ }
            }
        }

    }
}
