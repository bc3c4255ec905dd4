/*
 * Holds a colour as a type byte plus three channel bytes, and converts it to and from a packed
 * 32-bit integer and System.Drawing.Color. The int constructor and GetGeoCol share one layout: the
 * type in the top byte, then BVY, GSM, and RHC in the lowest byte. ColType tells whether the
 * channels hold RGB, HSV or CMY. ConvertToRGB rewrites an HSV or CMY colour into RGB in place, and
 * GetColor relies on it.
 */
using System;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// 
    /// </summary>
    public class ColAny
    {
        /// <summary>
        /// 
        /// </summary>
        public const byte C_ANY_NONE = 0;
        /// <summary>
        /// 
        /// </summary>
        public const byte C_ANY_HSV = 1;
        /// <summary>
        /// 
        /// </summary>
        public const byte C_ANY_RGB = 2;
        /// <summary>
        /// 
        /// </summary>
        public const byte C_ANY_CMY = 3;
        /// <summary>
        /// 
        /// </summary>
        public byte ColType { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public byte RHC { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public byte GSM { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public byte BVY { get; set; }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="bType"></param>
        /// <param name="bRHC"></param>
        /// <param name="bGSM"></param>
        /// <param name="bBVY"></param>
        public ColAny(byte bType, byte bRHC, byte bGSM, byte bBVY)
        {
            this.ColType = bType;
            this.RHC = bRHC;
            this.GSM = bGSM;
            this.BVY = bBVY;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="iGeoCol"></param>
        public ColAny(int iGeoCol)
        {
            int iTemp = 0, iGSM = 0, iBVY = 0;
            // Peels off one byte at a time from the top, e.g. 33752069 gives type 2, BVY 3, GSM 4
            // and RHC 5.
            int iType = iGeoCol / (256 * 256 * 256);
            iGeoCol -= iType * 256 * 256 * 256;
            iBVY = iGeoCol / (256 * 256);
            iGeoCol -= iBVY * 256 * 256;
            iGSM = iGeoCol / 256;
            iGeoCol -= iGSM * 256;
            iTemp = iGeoCol;

            this.ColType = (byte)iType;
            this.RHC = (byte)iTemp;
            this.GSM = (byte)iGSM;
            this.BVY = (byte)iBVY;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public int GetGeoCol()
        {
            // Inverse of the int constructor, e.g. type 2, BVY 3, GSM 4 and RHC 5 pack to
            // 33752069.
            return (this.ColType) * (256 * 256 * 256) + (this.BVY) * (256 * 256) + (this.GSM) * (256) + (this.RHC);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color GetColor()
        {
            // Converts this instance in place, so HSV and CMY input reads as RGB afterwards; NONE
            // and RGB bytes are used as they are.
            ConvertToRGB();
            return System.Drawing.Color.FromArgb((int) this.RHC, (int) this.GSM, (int) this.BVY);
        }

        /// <summary>
        /// 
        /// </summary>
        public void ConvertToRGB()
        {

            if (this.ColType == (byte) C_ANY_HSV)	                                    // HSV (hue, saturation, value with no special tw
            {
                double h, s, v, f, p, q, t, r, g, b;

                short i;


                h = (double) this.RHC;
                // Hue 0 to 254 maps onto 0 to just under 6 sectors and 255 wraps to 0, so i below
                // is always 0 to 5.
                if (h < 255)
                {
                    h = (double) ((double) this.RHC / 255.0 * 6);
                }
                else
                {
                    h = 0;
                }

                // Value is stored inverted: BVY 0 is full brightness and 255 is black.
                v = (double) ((255.0 - this.BVY) / 255.0);

                s = (this.GSM / 255.0);
                
                // i is the hue sector and f the position inside it; p is the lowest channel level,
                // while q falls and t rises across the sector.
                i = (short) h;
                f = h - i;
                p = v * (1 - s);
                q = v * (1 - s * f);
                t = v * (1 - s * (1 - f));

                // E.g. RHC 0, GSM 255, BVY 0 gives h 0, s 1, v 1, i 0, f 0, so p and t are 0 and
                // r, g, b become 1, 0, 0, which is RGB 255, 0, 0.
                switch (i)
                {
                    case 0:
                        r = v;
                        g = t;
                        b = p;
                        break;

                    case 1:
                        r = q;
                        g = v;
                        b = p;
                        break;

                    case 2:
                        r = p;
                        g = v;
                        b = t;
                        break;

                    case 3:
                        r = p;
                        g = q;
                        b = v;
                        break;

                    case 4:
                        r = t;
                        g = p;
                        b = v;
                        break;

                    // Only sector 5 reaches here, since i never exceeds 5.
                    default://5
                        r = v;
                        g = p;
                        b = q;
                        break;
                
                }

                // Scales 0 to 1 up to 0 to 255, rounding to nearest, and clamps so the byte casts
                // below cannot wrap.
                r = Math.Floor(r * (255) + 0.5);
                r = Math.Min(r, 255);
                r = Math.Max(r, 0);

                g = Math.Floor(g * (255) + 0.5);
                g = Math.Min(g, 255);
                g = Math.Max(g, 0);

                b = Math.Floor(b * (255) + 0.5);
                b = Math.Min(b, 255);
                b = Math.Max(b, 0);

                this.RHC = (byte) r;
                this.GSM = (byte) g;
                this.BVY = (byte) b;

                // Marks the result as RGB, so a second call leaves it unchanged.
                this.ColType = ((byte) C_ANY_RGB);


            }
            else if(ColType == (byte) C_ANY_CMY)
            {
                // CMY is the complement of RGB, e.g. CMY 0, 255, 255 gives RGB 255, 0, 0.
                this.RHC = (byte) (255 - this.RHC);
                this.GSM = (byte) (255 - this.GSM);
                this.BVY = (byte) (255 - this.BVY);

                this.ColType = ((byte)C_ANY_RGB);
            }
        }
    }
}
