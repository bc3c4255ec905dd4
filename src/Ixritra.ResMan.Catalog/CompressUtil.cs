using System.IO;
using Ionic.Zlib;

namespace Ixritra.ResMan.Catalog
{
	/// <summary>
	/// Gzip helpers that copy a whole stream through a buffer sized from the GZipStream; each
	/// overload opens and disposes its own file streams.
	/// </summary>
	public static class CompressUtil
	{
		public static void Compress(FileInfo fi, FileInfo fo)
		{
			using (var iStream = fi.OpenRead())
			using (var outFile = fo.Create())
			using (var zipStream = new Ionic.Zlib.GZipStream(outFile, CompressionMode.Compress))
			{
			    // Copy the contents of the original file to the gzipped file
			    // using the GZipStream object.
			    byte[] buffer = new byte[zipStream.BufferSize];
			    // A Read of 0 means end of input, so an empty source file still yields a valid,
			    // empty gzip stream.
			    var bytesRead = iStream.Read(buffer, 0, zipStream.BufferSize);
			    while (bytesRead > 0)
			    {
			        zipStream.Write(buffer, 0, bytesRead);
					bytesRead = iStream.Read(buffer, 0, zipStream.BufferSize);
			    } 
		
				// Close the streams.
			    zipStream.Close();
			    outFile.Close();	
				iStream.Close();
			}
		}

		/// <summary>
		/// Compresses into a caller-owned stream; disposing the GZipStream also closes that stream,
		/// so the caller must copy out its data (ToArray still works on a closed MemoryStream).
		/// </summary>
		public static void Compress(FileInfo fi, Stream so)
		{
			using (var iStream = fi.OpenRead())
			using (var zipStream = new Ionic.Zlib.GZipStream(so, CompressionMode.Compress))
			{
		        // Copy the contents of the original file to the gzipped file
			    // using the GZipStream object.
			    byte[] buffer = new byte[zipStream.BufferSize];
			    var bytesRead = iStream.Read(buffer, 0, zipStream.BufferSize);
			    while (bytesRead > 0)
			    {
			        zipStream.Write(buffer, 0, bytesRead);
					bytesRead = iStream.Read(buffer, 0, zipStream.BufferSize);
			    } 
		
				// Close the streams.
			    zipStream.Close();
				iStream.Close();
			}
		}
		/// <summary>
		/// Inflates a gzip file into a new file, overwriting any existing output file.
		/// </summary>
		public static void Decompress(FileInfo fi, FileInfo fo)
		{
			using (var iStream = fi.OpenRead())
			using (var outFile = fo.Create())
			using (var zipStream = new Ionic.Zlib.GZipStream(iStream, CompressionMode.Decompress))
			{
			    // Copy the contents of the gzipped file to the original file
			    // using the GZipStream object.
			    byte[] buffer = new byte[zipStream.BufferSize];
			    var bytesRead = zipStream.Read(buffer, 0, zipStream.BufferSize);
			    while (bytesRead > 0)
			    {
			        outFile.Write(buffer, 0, bytesRead);
					bytesRead = zipStream.Read(buffer, 0, zipStream.BufferSize);
			    } 
		
				// Close the streams.
			    zipStream.Close();
			    outFile.Close();
				iStream.Close();
			}
		}
		/// <summary>
		/// Closes the caller's input stream when the GZipStream is disposed.
		/// </summary>
		public static void Decompress(Stream si, FileInfo fo)
		{
			using (var outFile = fo.Create())
			using (var zipStream = new Ionic.Zlib.GZipStream(si, CompressionMode.Decompress))
			{
			    // Copy the contents of the gzipped file to the original file
			    // using the GZipStream object.
			    byte[] buffer = new byte[zipStream.BufferSize];
			    var bytesRead = zipStream.Read(buffer, 0, zipStream.BufferSize);
			    while (bytesRead > 0)
			    {
			        outFile.Write(buffer, 0, bytesRead);
					bytesRead = zipStream.Read(buffer, 0, zipStream.BufferSize);
			    } 
		
				// Close the streams.
			    zipStream.Close();
				outFile.Close();
			}
		}
	}
}
