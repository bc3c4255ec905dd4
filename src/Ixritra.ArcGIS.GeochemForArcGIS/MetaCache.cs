/*
 * Stores metafile images for later drawing. Images stay in memory as Metafile objects until their
 * recorded byte total would pass 16 MiB; after that, each new image is appended to a temporary
 * file that is deleted when closed. Each add returns a CacheItem that draws its image into a
 * rectangle. File items share one stream and seek to their own offset before each read.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using Ixritra.Geochemistry.Utilities;
namespace Ixritra.Geochemistry
{
	public class MetaCache : IDisposable
	{
		public MetaCache()
		{
			// 1 << 14 gives a 16384-byte buffer, and FileShare.None keeps other handles off the
			// file.
			this.fileCache = new FileStream(ConfigurationUtil.GetTempFile("metacache"), FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None, 1 << 14, FileOptions.DeleteOnClose);
		}

		~MetaCache()
		{
			this.fileCache.Close();
		}

		public void Dispose()
		{
			this.fileCache.Dispose();
		}

		/// <summary>
		/// Uses metaStream.Position as the image's byte count, so the caller must leave the
		/// position at the end of the data. For example, 16,000,000 bytes already held plus a
		/// 1,000,000-byte stream gives 17,000,000, which is above 16,777,216, so the image goes to
		/// the file.
		/// </summary>
		public CacheItem addMetaToCache(MemoryStream metaStream)
		{
			if (this.memorySize + metaStream.Position > maxMemorySize)
				return this.addMetaToFileCache(metaStream);
			else
				return this.addMetaToMemoryCache(metaStream);
		}

		private CacheItem addMetaToFileCache(MemoryStream metaStream)
		{
			long streamOffset = this.fileSize;
			int streamSize = (int)metaStream.Position;
			
			this.fileCache.Seek(this.fileSize, SeekOrigin.Begin);
			this.fileCache.Write(metaStream.GetBuffer(), 0, streamSize);
			
			this.fileSize += streamSize;
			
			return new FileCacheItem(this.fileCache, streamOffset, streamSize);
		}

		private CacheItem addMetaToMemoryCache(MemoryStream metaStream)
		{
			int streamSize = (int)metaStream.Position;
			
			this.memorySize += streamSize;
			
			metaStream.Seek(0, SeekOrigin.Begin);
			
			return new MemoryCacheItem(new Metafile(metaStream));
		}

		public class FileCacheItem : CacheItem
		{
			public FileCacheItem(FileStream fileStream, long streamOffset, int streamSize)
			{
				this.fileStream = fileStream;
				this.streamOffset = streamOffset;
				this.streamSize = streamSize;
			}

			public void Draw(Graphics graphics, Rectangle rect)
			{
				this.fileStream.Seek(this.streamOffset, SeekOrigin.Begin);
				Metafile metafile = new Metafile(this.fileStream);
				graphics.DrawImage(metafile, rect);
				metafile.Dispose();
			}

			private FileStream fileStream;
			private long streamOffset;
			private int streamSize;
		}

		public class MemoryCacheItem : CacheItem
		{
			public MemoryCacheItem(Metafile metaFile)
			{
				this.memoryCache = metaFile;
			}

			public void Draw(Graphics graphics, Rectangle rect)
			{
				graphics.DrawImage(this.memoryCache, rect);
			}

			private Metafile memoryCache;
		}

		private FileStream fileCache;
		private long memorySize = 0;
		private long fileSize = 0;
		private static long maxMemorySize = 16777216;
	}
}
