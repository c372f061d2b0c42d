// Stand-in for the CompressionSink library's .NET Remoting sinks, written from the calls the project makes.
// The client sink sits between the client formatter and the transport: it compresses each request
// (when UseCompression is on) and marks it with a transport header naming the method; the server sink
// sits between the transport and the server formatter: it decompresses a marked request and compresses
// the response the same way, which the client sink then decompresses.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace CompressionSink
{
	internal class CompressionHeader
	{
		public const string Name = "X-Compress";

		/// <summary>Method named by the headers, or -1 when the message is not compressed.</summary>
		public static int Get(ITransportHeaders headers)
		{
			object value = headers == null ? null : headers[Name];
			return value == null ? -1 : Convert.ToInt32(value);
		}
	}

	public class CompressionClientSinkProvider : IClientChannelSinkProvider
	{
		private IClientChannelSinkProvider _next;
		private bool _useCompression = true;
		private int _compressionMethod = CompressionHelper.GZip;

		public CompressionClientSinkProvider(IDictionary properties, ICollection providerData)
		{
		}

		public bool UseCompression
		{
			get { return _useCompression; }
			set { _useCompression = value; }
		}

		public int CompressionMethod
		{
			get { return _compressionMethod; }
			set { _compressionMethod = value; }
		}

		public IClientChannelSinkProvider Next
		{
			get { return _next; }
			set { _next = value; }
		}

		public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
		{
			IClientChannelSink next = _next.CreateSink(channel, url, remoteChannelData);
			return new CompressionClientSink(next, _useCompression ? _compressionMethod : -1);
		}
	}

	public class CompressionClientSink : BaseChannelSinkWithProperties, IClientChannelSink
	{
		private IClientChannelSink _next;
		private int _method;

		public CompressionClientSink(IClientChannelSink next, int method)
		{
			_next = next;
			_method = method;
		}

		public IClientChannelSink NextChannelSink
		{
			get { return _next; }
		}

		private Stream compressRequest(ITransportHeaders headers, Stream stream)
		{
			if (_method < 0)
				return stream;
			headers[CompressionHeader.Name] = _method.ToString();
			return CompressionHelper.GetCompressedStreamCopy(stream, _method);
		}

		private static Stream uncompressResponse(ITransportHeaders headers, Stream stream)
		{
			int method = CompressionHeader.Get(headers);
			return method < 0 ? stream : CompressionHelper.GetUncompressedStreamCopy(stream, method);
		}

		public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			requestStream = compressRequest(requestHeaders, requestStream);
			_next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
			responseStream = uncompressResponse(responseHeaders, responseStream);
		}

		public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			stream = compressRequest(headers, stream);
			sinkStack.Push(this, null);
			_next.AsyncProcessRequest(sinkStack, msg, headers, stream);
		}

		public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
		{
			sinkStack.AsyncProcessResponse(headers, uncompressResponse(headers, stream));
		}

		public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
		{
			// the request is rewritten, so the formatter must not write straight into the transport
			return null;
		}
	}

	public class CompressionServerSinkProvider : IServerChannelSinkProvider
	{
		private IServerChannelSinkProvider _next;

		public CompressionServerSinkProvider(IDictionary properties, ICollection providerData)
		{
		}

		public IServerChannelSinkProvider Next
		{
			get { return _next; }
			set { _next = value; }
		}

		public void GetChannelData(IChannelDataStore channelData)
		{
		}

		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			return new CompressionServerSink(_next.CreateSink(channel));
		}
	}

	public class CompressionServerSink : BaseChannelSinkWithProperties, IServerChannelSink
	{
		private IServerChannelSink _next;

		public CompressionServerSink(IServerChannelSink next)
		{
			_next = next;
		}

		public IServerChannelSink NextChannelSink
		{
			get { return _next; }
		}

		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			int method = CompressionHeader.Get(requestHeaders);
			if (method >= 0)
				requestStream = CompressionHelper.GetUncompressedStreamCopy(requestStream, method);
			sinkStack.Push(this, method);
			ServerProcessing result = _next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
			if (result == ServerProcessing.Complete)
			{
				sinkStack.Pop(this);
				responseStream = compressResponse(method, responseHeaders, responseStream);
			}
			return result;
		}

		private static Stream compressResponse(int method, ITransportHeaders headers, Stream stream)
		{
			if (method < 0 || stream == null)
				return stream;
			headers[CompressionHeader.Name] = method.ToString();
			return CompressionHelper.GetCompressedStreamCopy(stream, method);
		}

		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			stream = compressResponse((int)state, headers, stream);
			sinkStack.AsyncProcessResponse(msg, headers, stream);
		}

		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
		{
			return null;
		}
	}
}
