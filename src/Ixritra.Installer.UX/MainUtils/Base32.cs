namespace MainUtils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Values 0 to 31 map to a custom 32-character alphabet. Changing or reordering an entry makes
    /// previously encoded strings decode differently.
    /// </summary>
    public static class Base32
    {
        private static Dictionary<char, int> base32 = new Dictionary<char, int>
        {
            { 'X', 0 },
            { 'B', 1 },
            { '9', 2 },
            { 'A', 3 },
            { 'C', 4 },
            { 'W', 5 },
            { '2', 6 },
            { 'K', 7 },
            { '8', 8 },
            { 'Q', 9 },
            { 'S', 10 },
            { '6', 11 },
            { 'D', 12 },
            { 'Z', 13 },
            { 'R', 14 },
            { 'N', 15 },
            { 'P', 16 },
            { '3', 17 },
            { 'L', 18 },
            { '1', 19 },
            { 'M', 20 },
            { '4', 21 },
            { 'G', 22 },
            { 'E', 23 },
            { '5', 24 },
            { '7', 25 },
            { 'F', 26 },
            { 'T', 27 },
            { 'J', 28 },
            { 'H', 29 },
            { 'Y', 30 },
            { 'U', 31 }
        };

        /// <summary>
        /// Each character gives 5 bits. For example, 8 characters make 40 bits, which is 5 bytes,
        /// while 2 characters make 10 bits, which is 1 byte with 2 bits dropped. The lookup is
        /// case-sensitive, and a character outside the table makes the dictionary indexer throw.
        /// </summary>
        public static byte[] Decode(string message)
        {
            // declare byte string to represent the encoded message
            string envMessage = "";
            // loop through message
            for (int i = 0; i < message.Length; i++)
            {
                // binary representation of the encoded character
                string oneByte = Convert.ToString(base32[message[i]], 2);
                // but it is only 5 bits of data, so we must pad and add it to the byte string
                excessZeroes(ref envMessage, ref oneByte, 5);
            }
            // Since the Encode method tacks on 5-bit padding blocks (all 0's), we have to chop it off
            if (envMessage.Length % 8 != 0)
            {
                // let's chop off the padding chars
                envMessage = envMessage.Remove(envMessage.Length - (envMessage.Length % 8));
            }
            // decoded output
            byte[] finalMessage = new byte[envMessage.Length / 8];
            for(int i = 0; i < finalMessage.Length; i++)
            {
                finalMessage[i] = Convert.ToByte(envMessage.Substring(i * 8, 8), 2);
            }
            return finalMessage;
        }

        public static string Encode(byte[] data)
        {
            using (var stream = new MemoryStream(data,  /* writable = */ false))
            {
                return Encode(stream);
            }
        }

        /// <summary>
        /// Encodes the content of a stream as a Base32 string
        /// </summary>
        /// <param name="responseStream">The stream to read</param>
        /// <returns>A Base32-encoded string</returns>
        public static string Encode(Stream responseStream)
        {
            string result;

            // let's chunk each byte into byteString, which is the binary representation of our original byte array
            string byteString = "";
            // The stream is read one byte at a time until ReadByte returns -1.
            int nextByte = responseStream.ReadByte();
            string oneByte = "";
            // while not reached EOF
            while (nextByte > -1)
            {
                oneByte = Convert.ToString(nextByte, 2);
                // need individual bytes to be in the form -> xxxxxxxx
                // so if not 8 bits long, then pad it with zeroes until it is
                excessZeroes(ref byteString, ref oneByte, 8);
                nextByte = responseStream.ReadByte();
            }
            // long byteString is now excess-padded to be a multiple of byte, but at the end we
            // should ensure that there are enough bits for our 5-bit groups
            byteString = excessTrailingZeroes(byteString);

            result = "";
            int totalLength = byteString.Length;
            // chunk into 5-bit chunks and base32 it
            for (int i = 0; i <= totalLength - 5; i += 5)
            {
                // This is a reverse lookup by value. Values are unique from 0 to 31, so Single
                // always finds exactly one key. For example, 1 byte is 8 bits, padded to 10,
                // giving 2 characters. No padding character is ever emitted.
                result += base32.Single(
                    base32Char => base32Char.Value == Convert.ToInt32(byteString.Substring(i, 5), 2)).Key;
            }

            // finally, return
            return result;
        }

        /// <summary>
        /// Pads a chunk with leading zeroes and appends it to the combined byteString.
        /// </summary>
        /// <param name="byteString">the combined byteString so far</param>
        /// <param name="oneByte">a single chunk (which we also want to pad)</param>
        /// <param name="parseLength">how many bits each chunk likes to be</param>
        private static void excessZeroes(ref string byteString, ref string oneByte, int parseLength)
        {
            // Convert.ToString(value, 2) has no leading zeros, so 5 becomes "101" and is padded to
            // "00000101" for 8 bits. A value of 0 gives "0", which pads to all zeros.
            int moduloByte = oneByte.Length % parseLength;

            // need individual chunks to be parseLength bits long
            if (moduloByte > 0)
            {
                for (int i = 0; i < (parseLength - moduloByte); i++)
                {
                    oneByte = "0" + oneByte;
                }
            }
            // then append it
            byteString += oneByte;
        }

        /// <summary>
        /// excessTrailingZeroes pads the end of our byteString with zeroes until its length is a multiple of 5
        /// </summary>
        /// <param name="byteString">byteString - all the bytes we've chunked so far</param>
        private static string excessTrailingZeroes(string byteString)
        {
            // For example, 16 bits leave 16 % 5 = 1, so 4 zeros are added, giving 20 bits, which
            // is 4 characters.
            int zeroesNeeded = byteString.Length % 5;
            if (zeroesNeeded > 0)
            {
                for (int i = 0; i < (5 - zeroesNeeded); i++)
                {
                    byteString += "0";
                }
            }
            return byteString;
        }
    }
}
