using System;

namespace Ixritra.Core
{
    /// <summary>
    ///   This is a helper class to validate preconditions (values that must be present for a method)
    /// </summary>
    public static class Assert
    {
        /// <summary>
        ///   Throws an exception if the object is null
        /// </summary>
        /// <param name="obj">Checks that this object is not null</param>
        public static void ThatReferenceIsValid(object obj)
        {
            // Thrown without a parameter name, so the exception does not say which argument was
            // null.
            if (obj == null)
                throw new ArgumentNullException();
        }

        /// <summary>
        ///   Ensures that a string is neither null nor empty.
        /// </summary>
        /// <param name="str">The test string</param>
        /// <exception cref="ArgumentNullException">If the string is null or empty</exception>
        public static void ThatStringIsNonEmpty(string str)
        {
            // The empty string is treated as null and also throws ArgumentNullException, not
            // ArgumentException.
            if (str == null || str.Length == 0)
                throw new ArgumentNullException();
        }

        /// <summary>
        ///   Tests a file exists by filename
        /// </summary>
        /// <param name="fileName">The filename to test</param>
        /// <exception cref="ArgumentNullException">If the string is null or empty</exception>
        /// <exception cref="System.IO.FileNotFoundException">If the file does not exist</exception>
        public static void ThatFileExists(string fileName)
        {
            // A null or empty name fails with ArgumentNullException before the file system is
            // touched.
            ThatStringIsNonEmpty(fileName);
            // File.Exists returns false for a directory or an inaccessible path, so both throw
            // FileNotFoundException here too.
            if (!System.IO.File.Exists(fileName))
            {
                throw new System.IO.FileNotFoundException(fileName);
            }
        }

        /// <summary>
        /// Ensures that a number is greater than zero
        /// </summary>
        /// <param name="number">The test number</param>
        /// <exception cref="ArgumentException">If the number is not greater than zero</exception>
        public static void ThatNumberIsGreaterThanZero(int number)
        {
            // Zero and negative values both fail; 1 is the smallest accepted.
            if (number <= 0)
            {
                throw new ArgumentException();
            }
        }
    }
}
