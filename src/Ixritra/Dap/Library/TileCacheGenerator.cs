/*
 * Builds a multi-level tile cache of a map area from an ITileSource renderer. The constructor
 * squares the area and opens the native cache. Generate renders the whole area into one 2048-pixel
 * bitmap to fill levels 3 to 1, then renders 8 by 8 chunks to fill levels 6 to 4. Each bitmap is
 * cut into 256-pixel tiles, and each coarser level downsamples the same bitmap before the cache is
 * saved.
 */
using System;
using System.Drawing;
using System.IO;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Dap.Library
{
    /// <summary>
    /// CreateTiles slices the bitmap by pixel position alone, so a drawing is expected to cover the
    /// whole bitmap with the given area.
    /// </summary>
    public interface ITileSource
    {
        bool DrawImage(Bitmap oBitmap, GS_D2AREA oArea);
    }

    /// <summary>
    /// A class for generating Ixritra cache format of a single Dataset.
    /// </summary>
    public class TileCacheGenerator : IDisposable
    {
        private ITileCacheGenerator m_ipTileCache;
        private GS_D2AREA m_oArea;
        private ITileSource m_ipDataset;
        private Bitmap m_oTileBitmap;
        private IntPtr m_pOutputBuffer;

        private readonly int ImageWidth = 2048;
        private readonly int ImageHeight = 2048;
        private readonly int TileWidth = 256;
        private readonly int TileHeight = 256;
        private readonly int OutputBufferSize = 40000;

        /// <summary>
        /// Creates an object used to create a Ixritra Cache file.
        /// </summary>
        /// <param name="strFileName">The name of the output cache archive.</param>
        /// <param name="ipDataset">The ITileSource implementation to be cached.</param>
        /// <param name="ipIPJ">projection coordinates</param>
        /// <param name="oArea">Extends to be used for tile generation.</param>
        public TileCacheGenerator(string strFileName, ITileSource ipDataset, IIPJ ipIPJ, GS_D2AREA oArea)
        {
            m_oTileBitmap = new Bitmap(TileWidth, TileHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            m_pOutputBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(OutputBufferSize);

            //Ensure square map area
            double minX = oArea.dMinX;
            double maxX = oArea.dMaxX;
            double minY = oArea.dMinY;
            double maxY = oArea.dMaxY;
            double dx = maxX - minX;
            double dy = maxY - minY;

            // The shorter side is widened about its centre: x 0..100 and y 0..50 give centre y 25,
            // so y becomes -25..75, and the chunk step then fits both axes.
            if (dx > dy)
            {
                double y = (maxY + minY) / 2.0;
                oArea.dMinY = y - dx / 2.0;
                oArea.dMaxY = y + dx / 2.0;
            }
            else if (dy > dx)
            {
                double x = (maxX + minX) / 2.0;
                oArea.dMinX = x - dy / 2.0;
                oArea.dMaxX = x + dy / 2.0;
            }

            //create tile cache
            m_ipTileCache = ITileCacheGenerator.ipCreate(strFileName, TileWidth, TileHeight, ipIPJ, oArea);
            m_ipDataset = ipDataset;
            m_oArea = oArea;
        }

        public void Dispose()
        {
            if (m_pOutputBuffer != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(m_pOutputBuffer);

            m_pOutputBuffer = IntPtr.Zero;

            if (null != m_ipTileCache)
                m_ipTileCache.Destroy();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Generates a Ixritra Tile Cache File.
        /// </summary>
        public void Generate()
        {
            //create the tiles
            CreateTiles();
        }

        #region Helpers
        protected void CreateTiles()
        {
            using (Bitmap oBitmap = new Bitmap(ImageWidth, ImageHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
            m_ipDataset.DrawImage(oBitmap, m_oArea);
            // 2048/256 gives an 8x8 grid at level 3, and the recursion adds 4x4 at level 2 and 2x2
            // at level 1.
            CreateTiles(oBitmap, 1, 3, 0, 0);

            //Draw large images in chunks for better quality
            double step = (m_oArea.dMaxX - m_oArea.dMinX) / 8.0;
            GS_D2AREA tileArea = new GS_D2AREA();
            for (int j = 0; j < 8; j++)
            {
                tileArea.dMaxY = m_oArea.dMaxY - (step * j);
                tileArea.dMinY = m_oArea.dMaxY - (step * (j + 1));
                for (int i = 0; i < 8; i++)
                {
                    tileArea.dMinX = m_oArea.dMinX + (step * i);
                    tileArea.dMaxX = m_oArea.dMinX + (step * (i + 1));
                    m_ipDataset.DrawImage(oBitmap, tileArea);
                    // Each chunk fills an 8x8 block of level 6 at (j*8, i*8), making level 6 a
                    // 64x64 grid, with halved offsets for levels 5 and 4.
                    CreateTiles(oBitmap, 1, 6, j * 8, i * 8);
                }
            }

            }
            // This runs once, after tiles for all six levels have been added.
            m_ipTileCache.sSave();
        }

        private void CreateTiles(Bitmap oBitmap, int iMultiplier, int iLevel, int iRowOffset, int iColumnOffset)
        {
            int iRows = oBitmap.Height / (m_oTileBitmap.Height * iMultiplier);
            int iCols = oBitmap.Width / (m_oTileBitmap.Width * iMultiplier);
            System.Drawing.Rectangle oSrcRect = new Rectangle(0, 0, m_oTileBitmap.Width, m_oTileBitmap.Height);
            // Following DrawImage(image, destination, source, unit), oDestRect is the region read
            // from oBitmap and oSrcRect is the tile it fills, so at multiplier 2 a 512-pixel block
            // shrinks to 256.
            System.Drawing.Rectangle oDestRect = new Rectangle(0, 0, m_oTileBitmap.Width * iMultiplier, m_oTileBitmap.Height * iMultiplier);

            for (int j = 0; j < iRows; j++)
            {
                oDestRect.Y = (j * m_oTileBitmap.Height * iMultiplier);
                for (int i = 0; i < iCols; i++)
                {
                    oDestRect.X = (i * m_oTileBitmap.Width * iMultiplier);

                    //adjust tile for varing resolutions
                    System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(m_oTileBitmap);
                    // Clearing first keeps the previous tile showing through transparent pixels of
                    // the new one.
                    gr.Clear(Color.Transparent);

                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                    gr.DrawImage(oBitmap, oSrcRect, oDestRect, GraphicsUnit.Pixel);
                    gr.Dispose();

                    //export the tile
                    System.Drawing.Imaging.BitmapData oBitData = m_oTileBitmap.LockBits(oSrcRect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    // At 4 bytes per pixel the rows have no padding, so 256*256*4 bytes cover the
                    // tile.
                    m_ipTileCache.sAddTile(iLevel, iRowOffset + j, iColumnOffset + i, oBitData.Scan0, oBitData.Width * oBitData.Height * 4);
                    m_oTileBitmap.UnlockBits(oBitData);
                }
            }

            // Recursion stops after a 2x2 level (8, then 4, then 2 rows), and halving the offsets
            // places each coarser block at the matching position.
            if (iRows > 2 && iCols > 2)
                CreateTiles(oBitmap, iMultiplier * 2, iLevel - 1, iRowOffset / 2, iColumnOffset / 2);
        }

        #endregion
    }
}
