// Stand-in for the CompressionSink library's CompressionHelper, written from the calls the project makes:
// copies a stream into a compressed or an uncompressed MemoryStream with the framework's streams.
// Method 0 is GZip, method 1 is Deflate.
using System;
using System.IO;
using System.IO.Compression;

namespace CompressionSink
{
	public class CompressionHelper
	{
		public const int GZip = 0;
		public const int Deflate = 1;

		/// <summary>Compressed copy of the whole input (read from its start when it can seek), positioned at 0.</summary>
		public static Stream GetCompressedStreamCopy(Stream input, int compressionType)
		{
			if (input.CanSeek)
				input.Position = 0;
			MemoryStream output = new MemoryStream();
			using (Stream zip = createStream(output, CompressionMode.Compress, compressionType))
			{
				input.CopyTo(zip);
			}
			// the compression stream closes the MemoryStream with it; hand back a fresh one holding its bytes
			// (written, not wrapped, so that its buffer stays reachable by GetBuffer as transports use it)
			byte[] bytes = output.ToArray();
			MemoryStream result = new MemoryStream(bytes.Length);
			result.Write(bytes, 0, bytes.Length);
			result.Position = 0;
			return result;
		}

		/// <summary>Uncompressed copy of the input (read from its start when it can seek), positioned at 0.</summary>
		public static Stream GetUncompressedStreamCopy(Stream input, int compressionType)
		{
			if (input.CanSeek)
				input.Position = 0;
			MemoryStream output = new MemoryStream();
			Stream zip = createStream(input, CompressionMode.Decompress, compressionType);
			zip.CopyTo(output);
			output.Position = 0;
			return output;
		}

		private static Stream createStream(Stream stream, CompressionMode mode, int compressionType)
		{
			switch (compressionType)
			{
				case GZip:
					return new GZipStream(stream, mode, mode == CompressionMode.Decompress);
				case Deflate:
					return new DeflateStream(stream, mode, mode == CompressionMode.Decompress);
				default:
					throw new NotSupportedException("Unknown compression method " + compressionType);
			}
		}
	}
}
