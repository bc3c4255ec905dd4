using System;
using System.IO;
using System.Linq;

namespace Ixritra.GX.VoxUtils
{
    /// <summary>
    /// Every multi-byte value is written big-endian, byte by byte, so the output does not depend on
    /// the machine's byte order.
    /// </summary>
    static class SegYUtils
    {
        ///<summary>Writes a sgy file containing the textual header and the binary header.</summary>
        ///<param name="filename">Filename to write the sgy</param>
        public static void WriteSegYFile(string filename)
        {
            // File.Create overwrites any existing file. The using block closes the file even if
            // writing throws, which can leave a partial file behind.
            using (FileStream fs = File.Create(filename))
                WriteSegYFile(fs);
        }

        /// <summary>
        /// Writes at the stream's current position and leaves the stream open. The caller owns and
        /// disposes it. On a fresh stream the binary header starts at byte 3200 and ends at 3600.
        /// </summary>
        public static void WriteSegYFile(Stream stream)
        {
            // The order is fixed: the binary header must directly follow the 3200-byte textual
            // header. Swapping these calls would move every offset.
            WriteTextualHeader(stream);
            WriteBinaryHeader(stream);
        }

        /// <summary>
        /// Writes the 40-line textual header as plain ASCII. The text ends at C40, and each line
        /// must be padded to keep the fixed total checked below.
        /// </summary>
        private static void WriteTextualHeader(Stream stream)
        {
            string textualHeader =
                @"C 1                                                                                     " +
                @"C 2                                                                                     " +
                @"C 3                                                                                     " +
                @"C 4                                                                                     " +
                @"C 5                                                                                     " +
                @"C 6                                                                                     " +
                @"C 7                                                                                     " +
                @"C 8                                                                                     " +
                @"C 9                                                                                     " +
                @"C10                                                                                     " +
                @"C11                                                                                     " +
                @"C12                                                                                     " +
                @"C13                                                                                     " +
                @"C14                                                                                     " +
                @"C15                                                                                     " +
                @"C16                                                                                     " +
                @"C17                                                                                     " +
                @"C18                                                                                     " +
                @"C19                                                                                     " +
                @"C20                                                                                     " +
                @"C21                                                                                     " +
                @"C22                                                                                     " +
                @"C23                                                                                     " +
                @"C24                                                                                     " +
                @"C25                                                                                     " +
                @"C26                                                                                     " +
                @"C27                                                                                     " +
                @"C28                                                                                     " +
                @"C29                                                                                     " +
                @"C30                                                                                     " +
                @"C31                                                                                     " +
                @"C32                                                                                     " +
                @"C33                                                                                     " +
                @"C34                                                                                     " +
                @"C35                                                                                     " +
                @"C36                                                                                     " +
                @"C37                                                                                     " +
                @"C38                                                                                     " +
                @"C39 SEG Y REV1                                                                          " +
                @"C40 END TEXTUAL HEADER                                                                  ";

            byte[] textualHeaderEncoded = System.Text.Encoding.ASCII.GetBytes(textualHeader);
            // The check is on the encoded length, not on the string. ASCII encoding writes exactly
            // one byte per char, and turns any non-ASCII char into '?'. So this catches a line
            // that grew or shrank: 40 lines must total 3200 bytes, which is 80 bytes each. If it
            // fails, nothing has been written to the stream yet.
            if (textualHeaderEncoded.Length != 3200)
                throw new ApplicationException("Error writing header");
            stream.Write(textualHeaderEncoded, 0, textualHeaderEncoded.Length);
        }

        /// <summary>
        /// Writes the 400-byte binary header. The offsets in the comments are relative to its
        /// start, which is byte 3200 of the file. The Int16 and Int32 writers decide each field's
        /// width, so swapping one call for the other moves every later field.
        /// </summary>
        private static void WriteBinaryHeader(Stream stream)
        {
            WriteFourByteInteger(stream, 8995);	//  0 Job identification number			
            WriteFourByteInteger(stream, 8995);	//  4 Line number 			
            WriteFourByteInteger(stream, 8995);	//  8 Reel number 			
            WriteTwoByteInteger(stream, 8995);	// 12 Number of data traces per record	
            WriteTwoByteInteger(stream, 8995);	// 14 Number of auxiliary traces per record 	
            WriteTwoByteInteger(stream, 8995);	// 16 Sample interval (microseconds) of this reel 	
            WriteTwoByteInteger(stream, 8995);	// 18 Sample interval (microseconds) of original field recording 
            WriteTwoByteInteger(stream, 8995);	// 20 Number of samples per data trace for this reel 	
            WriteTwoByteInteger(stream, 8995);	// 22 Number of samples per data trace for original field recording 	
            WriteTwoByteInteger(stream, 8995);	// 24 Data format: 1 = floating point
            WriteTwoByteInteger(stream, 8995);	// 26 Ensemble fold - that is, the expected number of data traces per trace ensemble 	
            WriteTwoByteInteger(stream, 8995);	// 28 Trace sorting code 	
            WriteTwoByteInteger(stream, 8995);	// 30 Vertical sum code 	
            WriteTwoByteInteger(stream, 8995);	// 32 Sweep frequency at start (Hz)	
            WriteTwoByteInteger(stream, 8995);	// 34 Sweep frequency at end (Hz)	
            WriteTwoByteInteger(stream, 8995);	// 36 Sweep length (ms)	
            WriteTwoByteInteger(stream, 8995);	// 38 Sweep type code 	
            WriteTwoByteInteger(stream, 8995);	// 40 Trace number of sweep channel 	
            WriteTwoByteInteger(stream, 8995);	// 42 Sweep trace taper length at start in ms 	
            WriteTwoByteInteger(stream, 8995);	// 44 Sweep trace taper length at end in ms 	
            WriteTwoByteInteger(stream, 8995);	// 46 Taper type 
            WriteTwoByteInteger(stream, 8995);	// 48 Correlated data traces 
            WriteTwoByteInteger(stream, 8995);	// 50 Binary gain recovered 
            WriteTwoByteInteger(stream, 8995);	// 52 Amplitude recovery method 
            WriteTwoByteInteger(stream, 8995);	// 54 Measurement system 
            WriteTwoByteInteger(stream, 8995);	// 56 Impulse signal polarity 
            WriteTwoByteInteger(stream, 8995);	// 58 Vibratory polarity code 

            // Fields 0 to 58 end at byte 60. These 240 zero bytes fill the unassigned range, so
            // the revision field lands at byte 300 (60 + 240).
            WriteZeroBytes(stream, 240);

            // Written big-endian, 256 becomes the bytes 0x01 0x00.
            WriteTwoByteInteger(stream, 256);	// 300 Segy Format revision number 	
            WriteTwoByteInteger(stream, 1);		// 302 Fixed length trace flag
            WriteTwoByteInteger(stream, 0);		// 304 Number of extended textual headers
            // 306 bytes have been written so far, and 94 more bring the binary header to exactly
            // 400 bytes. Any field added above must come out of these paddings, or every later
            // offset shifts.
            WriteZeroBytes(stream, 94);
        }

        /// <summary>
        /// Builds one 240-byte trace header. The last field starts at byte 230 and ends at 232, and
        /// the 8 zero bytes after it pad to 240. The offset comments only hold while the field
        /// sizes above stay as they are.
        /// </summary>
        private static void WriteTracerHeader(Stream stream)
        {
            WriteFourByteInteger(stream, 8995);	// 0 Trace sequence number within line 	
            WriteFourByteInteger(stream, 8995);	// 4 Trace sequence number within reel 	
            WriteFourByteInteger(stream, 8995);	// 8 Original field record number 	
            WriteFourByteInteger(stream, 8995);	// 12 Trace number within the original field record 	
            WriteFourByteInteger(stream, 8995);	// 16 Energy source point number 
            WriteFourByteInteger(stream, 8995);	// 20 Ensemble number (i.e. CDP, CMP, CRP, etc) 	
            WriteFourByteInteger(stream, 8995);	// 24 Trace number within the ensemble. 	
            WriteTwoByteInteger(stream, 8995);	// 28 Trace identification code 
            WriteTwoByteInteger(stream, 8995);	// 30 Number of vertically summed traces yielding 
            WriteTwoByteInteger(stream, 8995);	// 32 Number of horizontally stacked traces yielding 	
            WriteTwoByteInteger(stream, 8995);	// 34 Data use 
            WriteFourByteInteger(stream, 8995);	// 36 Distance from source point to receiver group 	
            WriteFourByteInteger(stream, 8995);	// 40 Receiver group elevation 	
            WriteFourByteInteger(stream, 8995);	// 44 Surface elevation at source  	
            WriteFourByteInteger(stream, 8995);	// 48 Source depth below surface 	
            WriteFourByteInteger(stream, 8995);	// 52 Datum elevation at receiver group 	
            WriteFourByteInteger(stream, 8995);	// 56 Datum elevation at source 	
            WriteFourByteInteger(stream, 8995);	// 60 Water depth at source 	
            WriteFourByteInteger(stream, 8995);	// 64 Water depth at group 	
            // These two scalers are written as 1, not as the value used for the other fields.
            WriteTwoByteInteger(stream, 1);		// 68 Scaler to be applied to all elevations 	
            WriteTwoByteInteger(stream, 1);		// 70 Scaler to be applied to all coordinates 	
            WriteFourByteInteger(stream, 8995);	// 72 Source coordinate - X 	
            WriteFourByteInteger(stream, 8995);	// 76 Source coordinate - Y 	
            WriteFourByteInteger(stream, 8995);	// 80 Receiver group coordinate - X 	
            WriteFourByteInteger(stream, 8995);	// 84 Receiver group coordinate - Y 		
            WriteTwoByteInteger(stream, 8995);	// 88 Coordinate units 	
            WriteTwoByteInteger(stream, 8995);	// 90 Weathering velocity 	
            WriteTwoByteInteger(stream, 8995);	// 92 Subweathering velocity 	
            WriteTwoByteInteger(stream, 8995);	// 94 Uphole time at source 	
            WriteTwoByteInteger(stream, 8995);	// 96 Uphole time at group 	
            WriteTwoByteInteger(stream, 8995);	// 98 Source static correction 	
            WriteTwoByteInteger(stream, 8995);	// 100 Group static correction  	
            WriteTwoByteInteger(stream, 8995);	// 102 Total static applied 	
            WriteTwoByteInteger(stream, 8995);	// 104 Lag time A 	
            WriteTwoByteInteger(stream, 8995);	// 106 Lag time B  	
            WriteTwoByteInteger(stream, 8995);	// 108 Delay recording time  	
            WriteTwoByteInteger(stream, 8995);	// 110 Mute time - start  	
            WriteTwoByteInteger(stream, 8995);	// 112 Mute time - end  	
            WriteTwoByteInteger(stream, 8995);	// 114 Number of samples in this trace 	
            WriteTwoByteInteger(stream, 8995);	// 116 Sample interval in microseconds for this trace 	
            WriteTwoByteInteger(stream, 8995);	// 118 Gain type of field instruments  code:
            WriteTwoByteInteger(stream, 8995);	// 120 Instrument gain constant 	
            WriteTwoByteInteger(stream, 8995);	// 122 Instrument early or initial gain  	
            WriteTwoByteInteger(stream, 8995);	// 124 Correlated - 1 = no  2 = yes 	
            WriteTwoByteInteger(stream, 8995);	// 126 Sweep frequency at start 	
            WriteTwoByteInteger(stream, 8995);	// 128 Sweep frequency at end  	
            WriteTwoByteInteger(stream, 8995);	// 130 Sweep length 	
            WriteTwoByteInteger(stream, 8995);	// 132 Sweep type code  	
            WriteTwoByteInteger(stream, 8995);	// 134 Sweep trace taper length at start  	
            WriteTwoByteInteger(stream, 8995);	// 136 Sweep trace taper length at end 	
            WriteTwoByteInteger(stream, 8995);	// 138 Taper type 	
            WriteTwoByteInteger(stream, 8995);	// 140 Alias filter frequency if used 	
            WriteTwoByteInteger(stream, 8995);	// 142 Alias filter slope 	
            WriteTwoByteInteger(stream, 8995);	// 144 Notch filter frequency if used 	
            WriteTwoByteInteger(stream, 8995);	// 146 Notch filter slope 	
            WriteTwoByteInteger(stream, 8995);	// 148 Low cut frequency if used 	
            WriteTwoByteInteger(stream, 8995);	// 150 High cut frequency if used  	
            WriteTwoByteInteger(stream, 8995);	// 152 Low cut slope 	
            WriteTwoByteInteger(stream, 8995);	// 154 High cut slope  	
            WriteTwoByteInteger(stream, 8995);	// 156 Year data recorded 	
            WriteTwoByteInteger(stream, 8995);	// 158 Day of year    
            WriteTwoByteInteger(stream, 8995);	// 160 Hour of day (24 hour clock) 	
            WriteTwoByteInteger(stream, 8995);	// 162 Minute of hour  	
            WriteTwoByteInteger(stream, 8995);	// 164 Second of minute  	
            WriteTwoByteInteger(stream, 8995);	// 166 Time basis code 	
            WriteTwoByteInteger(stream, 8995);	// 168 Trace weighting factor 	
            WriteTwoByteInteger(stream, 8995);	// 170 Geophone group number of roll switch position one 	
            WriteTwoByteInteger(stream, 8995);	// 172 Geophone group number of trace number one within original field record. 	
            WriteTwoByteInteger(stream, 8995);	// 174 Geophone group number of last trace within original field record   	
            WriteTwoByteInteger(stream, 8995);	// 176 Gap size (total number of groups dropped) 	
            WriteTwoByteInteger(stream, 8995);	// 178 Overtravel associated with taper 	
            WriteFourByteInteger(stream, 8995);	// 180 X coordinate of ensemble (CDP) position of this trace 	
            WriteFourByteInteger(stream, 8995);	// 184 Y coordinate of ensemble (CDP) position of this trace 	
            WriteFourByteInteger(stream, 8995);	// 188 for 3-D poststack data, this field should be used for the in-line number 
            WriteFourByteInteger(stream, 8995);	// 192 for 3-D poststack data, this field should be used for the cross-line number 
            WriteFourByteInteger(stream, 8995);	// 196 Shotpoint number - This is probably only applicable to 2-D data 	
            WriteTwoByteInteger(stream, 8995);	// 200 scalar to be applied to the shotpoint number 	
            WriteTwoByteInteger(stream, 8995);	// 202 trace value measurement unit 
            WriteFourByteInteger(stream, 8995);	// 204 Transduction Constant 
            WriteTwoByteInteger(stream, 8995);	// 208 Transduction Constant exponent
            WriteTwoByteInteger(stream, 8995);	// 210 Transduction Units
            WriteTwoByteInteger(stream, 8995);	// 212 Trace identifier
            WriteTwoByteInteger(stream, 8995);	// 214
            WriteTwoByteInteger(stream, 8995);	// 216
            WriteFourByteInteger(stream, 8995);	// 218
            WriteTwoByteInteger(stream, 8995);	// 222
            WriteFourByteInteger(stream, 8995);	// 224
            WriteTwoByteInteger(stream, 8995);	// 228
            WriteTwoByteInteger(stream, 8995);	// 230

            WriteZeroBytes(stream, 8);
        }

        /// <summary>
        /// Big-endian: the high byte goes first. The shift on a negative Int16 is arithmetic, but
        /// the mask keeps only one byte, so -1 writes 0xFF 0xFF.
        /// </summary>
        private static void WriteTwoByteInteger(Stream stream, Int16 value)
        {
            stream.WriteByte((byte)((value >> 8) & 0xFF));
            stream.WriteByte((byte)((value >> 0) & 0xFF));
        }

        /// <summary>
        /// Big-endian, most significant byte first. For example, 1 is written as 00 00 00 01.
        /// </summary>
        private static void WriteFourByteInteger(Stream stream, Int32 value)
        {
            stream.WriteByte((byte)((value >> 24) & 0xFF));
            stream.WriteByte((byte)((value >> 16) & 0xFF));
            stream.WriteByte((byte)((value >> 8) & 0xFF));
            stream.WriteByte((byte)((value >> 0) & 0xFF));
        }

        /// <summary>
        /// A new byte array is always zero-filled. Zero writes nothing, and a negative count throws
        /// before anything is written.
        /// </summary>
        private static void WriteZeroBytes(Stream stream, int numberOfBytes)
        {
            byte[] zero = new byte[numberOfBytes];
            stream.Write(zero, 0, numberOfBytes);
        }

        /// <summary>
        /// Writes each sample as a 4-byte IEEE float, most significant byte first, whatever the
        /// byte order of the machine. An empty array writes nothing. A null array throws once the
        /// loop starts.
        /// </summary>
        private static void WriteTraceData(Stream stream, Single[] values)
        {
            // BitConverter produces bytes in machine order, so only little-endian machines need
            // the reversal to get big-endian output.
            if (BitConverter.IsLittleEndian)
            {
                foreach (Single dirtyValue in values)
                {
                    // Casting a Single to Single leaves the value unchanged.
                    Single value = (Single)dirtyValue;
                    // The bytes are reversed so the sign and exponent byte comes first. Each
                    // sample allocates two small arrays.
                    byte[] data = Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
                    stream.Write(data, 0, 4);
                }
            }
            else
            {
                foreach (Single dirtyValue in values)
                {
                    Single value = (Single)dirtyValue;
                    // On a big-endian machine the bytes are already in file order.
                    byte[] data = BitConverter.GetBytes(value);
                    stream.Write(data, 0, 4);
                }
            }
        }
    }
}
