/*
 * Holds a 32-bit ARGB Bitmap in one of two ways: laid over a temporary buffer allocated through
 * ISys, which the object owns and frees in Dispose, or wrapping a caller's bitmap that it does not
 * own. ReprojectBitmap warps the pixels between two projections. An IRECTPJ gives source positions
 * for each output row, SampleColors fills an intermediate buffer row by row, and DrawImage then
 * stretches that buffer into a new one sized to the aspect ratio of the warped extents, which are
 * written back to the caller.
 */
using System;
using System.Runtime.InteropServices;
using Ixritra.Engine.Core.SWIG;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace Ixritra.Managed.ImageUtils
{
    unsafe public class BitmapBuffer : IDisposable
    {
        protected Bitmap m_oBitmap;
        /// <summary>
        /// True only when the constructor built the bitmap over its own buffer; Dispose disposes
        /// the bitmap only then, leaving caller-supplied bitmaps alone.
        /// </summary>
        protected bool m_bDispose = false;

  
        public Bitmap Bitmap
        {
            get { return m_oBitmap; }
        }

        /// <summary>
        /// Native pixel memory from ISys; it stays Zero for a wrapped bitmap, which makes
        /// ReprojectBitmap lock the bitmap's bits instead.
        /// </summary>
        protected IntPtr m_pData = IntPtr.Zero;
        public IntPtr Data
        {
            get { return m_pData; }
        }

        /// <summary>
        /// Allocation handle that owns the temporary buffer; it is destroyed after the buffer is
        /// freed.
        /// </summary>
        protected IntPtr m_ipAP = IntPtr.Zero;

        /// <summary>
        /// Allocates width*height*4 bytes and lays a 32bpp ARGB bitmap over them with a stride of
        /// width*4; for 100 by 50 pixels that is 20000 bytes and a 400-byte stride.
        /// </summary>
        public BitmapBuffer(int iWidth, int iHeight)
        {
            m_pData = IntPtr.Zero;
            m_bDispose = true;
            try
            {
                m_ipAP = ISys.ipCreateAP("Ixritra.Managed.ImageUtils.BitmapBuffer", "");

                // create our buffer
                m_pData = ISys.pAllocTempBuffer(m_ipAP, iWidth * iHeight * 4, true);
                if (m_pData == IntPtr.Zero)
                    throw new ApplicationException(_n("Out of Temporary MP Blocks."));
                
                // create a bitmap from that buffer
                m_oBitmap = new Bitmap(iWidth, iHeight, iWidth * 4, PixelFormat.Format32bppArgb, m_pData);
            }
            catch
            {
                // On any failure, frees whatever was allocated and clears the fields before
                // rethrowing the original exception.
                if (m_pData != IntPtr.Zero)
                    ISys.FreeTempBuffer(m_ipAP, m_pData);

                m_pData = IntPtr.Zero;

                ISys.DestroyAP(m_ipAP);
                m_ipAP = IntPtr.Zero;

                throw;
            }
        }

        /// <summary>
        /// Wraps an existing bitmap without taking ownership: no native memory is held, so Dispose
        /// leaves this bitmap undisposed.
        /// </summary>
        public BitmapBuffer(Bitmap oBitmap)
        {
            m_oBitmap = oBitmap;
            m_pData = IntPtr.Zero;
            m_bDispose = false;
        }


        public void Dispose()
        {
            // Fields are zeroed after release so a repeated call skips the native frees.
            if (m_pData != IntPtr.Zero)
            {
                ISys.FreeTempBuffer(m_ipAP, m_pData);
                m_pData = IntPtr.Zero;
            }

            if (m_ipAP != IntPtr.Zero)
            {
                ISys.DestroyAP(m_ipAP);
                m_ipAP = IntPtr.Zero;
            }

            if (m_bDispose)
                m_oBitmap.Dispose();

            System.GC.SuppressFinalize(this);
        
       }

        /// <summary>
        /// Reprojects only the extents and returns null when the bitmap or the extents have zero
        /// width or height; otherwise it returns a new buffer that the caller must Dispose.
        /// </summary>
        public BitmapBuffer ReprojectBitmap(ref GS_D2AREA oExtents, IIPJ oIPJ, IIPJ oDestIPJ)
        {
            Graphics oGraphics = null;
            BitmapBuffer oBitmapBufferGraphics = null;
            BitmapBuffer oBitmapBufferWarped = null;
            IRECTPJ oInitialRECTPJ = null;

            int iWarpedWidth=0, iWarpedHeight=0;
            double dMinX=0, dMinY=0, dMaxX=-1e32, dMaxY=-1e32, dFastWidth=0, dFastHeight=0;

            try
            {
       
            
            
                if (m_oBitmap.Width == 0 || m_oBitmap.Height == 0)
                {
                    // no bitmap, just reproject the extents
                    IPJ_ oPJ = IPJ_.ipCreate(oIPJ, oDestIPJ);
                    oPJ.sProjBoundingRect(oExtents);
                    oPJ.Destroy();
               
                    return null;
                }

                // Determine pixel sizes
                dFastWidth = (oExtents.dMaxX - oExtents.dMinX)/m_oBitmap.Width;
                // Size of one pixel in extent units; for example, extents from 0 to 1000 across
                // 500 pixels give 2.
                dFastHeight = (oExtents.dMaxY - oExtents.dMinY)/m_oBitmap.Height;

                if (dFastWidth == 0 || dFastHeight == 0)
                {
                    // no warping possible, just reproject the extents
                    IPJ_ oPJ = IPJ_.ipCreate(oIPJ, oDestIPJ);
                    oPJ.sProjBoundingRect(oExtents);
                    oPJ.Destroy();
                    return null;
                }
            
               

                // create projection for pixel lookup calculation
                oInitialRECTPJ = IRECTPJ.ipCreate(oIPJ, oDestIPJ, 1, m_oBitmap.Width, m_oBitmap.Height, oExtents.dMinX, oExtents.dMinY, dFastWidth, dFastHeight, ref iWarpedWidth, ref iWarpedHeight, ref dMinX, ref dMinY, ref dMaxX, ref dMaxY, (uint)IRECTPJ_Options.IRECTPJ_LINE_BUFFERS);

                // For the current output row, these hold the source line and sample position of
                // each of the iWarpedWidth output pixels.
                double[] dLines = new double[iWarpedWidth];
                double[] dSamples = new double[iWarpedWidth];

                // create a buffer for the initial rectangular warped image
                oBitmapBufferWarped = new BitmapBuffer(iWarpedWidth, iWarpedHeight);

                IntPtr pDataIn = m_pData;
                int* pDataOut = (int*)(void*)oBitmapBufferWarped.Data;

                // if we have to lock down the input image bitmap
                BitmapData BitmapDataIn = null;
                // A wrapped bitmap has no raw buffer, so its bits are locked read-only to get a
                // pixel pointer.
                if (pDataIn == IntPtr.Zero)
                {
                    BitmapDataIn = m_oBitmap.LockBits(new Rectangle(0, 0, m_oBitmap.Width, m_oBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    pDataIn = BitmapDataIn.Scan0;   // source image pixels
                }

                for (int iSamples = 0; iSamples < iWarpedHeight; iSamples++)
                {
                    // pixel lookup calculation
                    oInitialRECTPJ.sSampleLine(iSamples, dLines, dSamples);

                    // Fills one output row with colours taken from the source at the computed
                    // positions.
                    oInitialRECTPJ.SampleColors(pDataIn, iWarpedWidth, dLines, dSamples, new IntPtr(pDataOut));
                   
                    // Moves down one row; each int* step is 4 bytes, which matches the width*4
                    // stride.
                    pDataOut += iWarpedWidth;
                }

                if (BitmapDataIn != null)
                    m_oBitmap.UnlockBits(BitmapDataIn);


          

                // now determine the proper size and rotation from the warped image

                oExtents.dMinX = dMinX;
                // The new origin comes from the projection; the far corner is the warped pixel
                // count times the original pixel size, so 600 columns at 2 units span 1200.
                oExtents.dMinY = dMinY;
                oExtents.dMaxX = oExtents.dMinX + (iWarpedWidth * dFastWidth);
                oExtents.dMaxY = oExtents.dMinY + (iWarpedHeight * dFastHeight);

                // calculate the relative width and height of the warped bounding box
                double dRelativeWidth  = oExtents.dMaxX - oExtents.dMinX;
                double dRelativeHeight = oExtents.dMaxY - oExtents.dMinY;

                // The shorter side is scaled against the longer one, so one of the two scales
                // stays 1.
                double dWidthScale = 1;
                double dHeightScale = 1;

                // now scale it down
                if (dRelativeWidth > dRelativeHeight)
                    dHeightScale = dRelativeHeight / dRelativeWidth;
                else
                    dWidthScale = dRelativeWidth / dRelativeHeight;

              
                double dScaledWidth  = dHeightScale * Math.Max(m_oBitmap.Width, m_oBitmap.Height);
                double dScaledHeight = dWidthScale * Math.Max(m_oBitmap.Width, m_oBitmap.Height);

                // The names cross over so that the longer side of the area gets the larger source
                // dimension: for a 1200 by 600 area and a 500-pixel source, width is 500 and
                // height is 250.
                int iBitmapWidth  = Convert.ToInt32(dScaledHeight);
                int iBitmapHeight = Convert.ToInt32(dScaledWidth);

                oBitmapBufferGraphics = new BitmapBuffer(iBitmapWidth, iBitmapHeight);

                // create a graphics surface and copy the warped rectangular image first
                oGraphics = Graphics.FromImage(oBitmapBufferGraphics.Bitmap);

                // turn on the highest quality image translation
                oGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                oGraphics.SmoothingMode      = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // Bicubic interpolation smooths the resampling when DrawImage stretches the warped
                // image to the new size.
                oGraphics.InterpolationMode  = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // copy the warped rectangular image onto the graphics buffer image, this will rotate and scale for us
                oGraphics.DrawImage(oBitmapBufferWarped.Bitmap, 0, 0, iBitmapWidth, iBitmapHeight);

            }
            catch
            {
                // The result buffer is released only on failure; on success it is returned to the
                // caller.
                if (oBitmapBufferGraphics != null)
                    oBitmapBufferGraphics.Dispose();

                throw;

            }
            finally
            {
                // The intermediate warped buffer, the drawing surface and the projection are
                // released on every path.
                if (oBitmapBufferWarped != null)
                    oBitmapBufferWarped.Dispose();
                if (oGraphics != null)
                    oGraphics.Dispose();
                if (oInitialRECTPJ != null)
                    oInitialRECTPJ.Destroy();
            }

            return oBitmapBufferGraphics;
        }
        protected static string _n(string stringToBeTranslated)
        {
            // We cannot use the string externalization compiler, arcgis needs to compile without this
            return stringToBeTranslated;
        }

    }
}
