using System;
using System.IO;

namespace Ixritra.Core
{
    /// <summary>
    /// Argument validation
    /// </summary>
    static class Assert
    {
        #region Public Functions

        /// <summary>
        /// Asserts that a reference is valid
        /// </summary>
        /// <param name="obj">Reference to check</param>
        public static void ThatReferenceIsValid(object obj)
        {
            if (obj == null)
                throw new ArgumentNullException();
        }

        /// <summary>
        /// Asserts that a string is valid (not null and not empty) throws <see cref="ArgumentNullException"/>
        /// </summary>
        /// <param name="str">The string to check</param>
        public static void ThatStringIsNonEmpty(string str)
        {
            // An empty string is reported as ArgumentNullException too, not ArgumentException.
            if (str == null || str.Length == 0)
                throw new ArgumentNullException();
        }

        /// <summary>
        /// Asserts that a file exists (throws <see cref="FileNotFoundException"/>)
        /// </summary>
        /// <param name="fileName">Name of the file to check for</param>
        public static void ThatFileExists(string fileName)
        {
            // The name is checked first, so a null or empty name throws ArgumentNullException
            // rather than FileNotFoundException.
            ThatStringIsNonEmpty(fileName);
            if (!File.Exists(fileName))
                throw new FileNotFoundException(fileName);
        }

        /// <summary>
        /// Asserts that a number is greater than zero
        /// </summary>
        /// <param name="number">The number</param>
        public static void ThatNumberIsGreaterThanZero(int number)
        {
            if (number <= 0)
                throw new ArgumentException();
        }
        #endregion
    }
}
