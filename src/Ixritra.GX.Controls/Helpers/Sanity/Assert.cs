using System;
using System.Diagnostics;

namespace Ixritra.GX.Controls.Helpers.Sanity
{
    /// <summary>
    /// Exposes static methods for preconditions in public methods.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static class Assert
    {

        /// <summary>
        /// Throws a <see cref="System.ArgumentException"/> when the specified <paramref name="condition"/> is true.
        /// </summary>
        /// <param name="paramName">The name of the parameter that must satisfy this condition.</param>
        /// <param name="condition">The condition that must be tested.</param>
        /// <exception cref="System.ArgumentException">Thrown when the specified <paramref name="condition"/> is <c>true</c>.</exception>
        public static void IsFalse(string paramName, bool condition)
        {
            // The parameter name is passed as the exception message here, not as its ParamName.
            if (condition)
                throw new ArgumentException(paramName);
        }

        /// <summary>
        /// Throws a <see cref="System.ArgumentException"/> when the specified <paramref name="condition"/> is false.
        /// </summary>
        /// <param name="paramName">The name of the parameter that must satisfy this condition.</param>
        /// <param name="condition">The condition that must be tested.</param>
        /// <exception cref="System.ArgumentException">Thrown when the specified <paramref name="condition"/> is <c>false</c>.</exception>
        public static void IsTrue(string paramName, bool condition)
        {
            if (!condition)
                throw new ArgumentException(paramName);
        }

        /// <summary>
        /// Throws a <see cref="System.ArgumentNullException"/> if the specified <paramref name="value"/> is null.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="value">The value to validate as not null.</param>
        /// <exception cref="ArgumentNullException">Thrown when the specified <paramref name="value"/> is <c>null</c>.</exception>
        public static void NotNull(string paramName, object value)
        {
            if (value == null)
                throw new ArgumentNullException(paramName);
        }

        /// <summary>
        /// Throws a <see cref="System.ArgumentNullException"/> if the specified <paramref name="value"/> is null (or empty).
        /// </summary>
        /// <param name="value">The value to validate as not null.</param>
        /// <exception cref="ArgumentNullException">Thrown when the specified <paramref name="value"/> is <c>null</c>.</exception>
        public static void NotNull(object value)
        {
            // Raised with no parameter name.
            if (value == null)
                throw new ArgumentNullException();
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentException"/> if the specified string <paramref name="value"/> is <c>null</c> or empty.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="value">The value to validate as not <c>Nothing</c> or empty</param>
        public static void NotEmpty(string paramName, string value)
        {
            NotEmpty(paramName, value, false);
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentException"/> if the specified string <paramref name="value"/> is <c>null</c> or empty.
        /// </summary>
        /// <param name="value">The value to validate as not <c>Nothing</c> or empty</param>
        public static void NotEmpty(string value)
        {
            NotEmpty(null, value, false);
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentException"/> if the specified string <paramref name="value"/> is <c>null</c> or empty.
        /// </summary>
        /// <param name="value">The value to validate as not <c>Nothing</c> or empty</param>
        /// <param name="trim">Trim spaces before checking for empty string.</param>
        public static void NotEmpty(string value, bool trim)
        {
            NotEmpty(null, value, trim);
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentException"/> if the specified string <paramref name="value"/> is <c>null</c> or empty.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="value">The value to validate as not <c>Nothing</c> or empty</param>
        /// <param name="trim">Trim thevalue before checking for empty string.</param>
        public static void NotEmpty(string paramName, string value, bool trim)
        {
            // A null string throws, as does an empty string.
            if (value == null)
                throw new ArgumentException(paramName);
            else
            {
                // Example: "  " with trim becomes "", and the recursive call without trim throws.
                if (trim)
                    NotEmpty(paramName, value.Trim());
                else if (value.Length == 0)
                    throw new ArgumentException(paramName);
            }
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentException"/> if the specified <paramref name="values"/> array is <c>null</c> or empty, or holds a <c>null</c> or empty value.
        /// </summary>
        /// <param name="values">The array of values to validate as not <c>Nothing</c> or empty</param>
        public static void NotEmpty<T>(params T[] values)
        {
            // The null is bound to the paramName overload, so a call with a single string argument
            // reaches NotEmpty(string), not this one.
            NotEmpty<T>(null, values);
        }

        /// <summary>
        /// Throws an <see cref="System.ArgumentException"/> if the specified <paramref name="values"/> array is <c>null</c> or empty, or holds a <c>null</c> or empty value.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="values">The values to validate as not <c>Nothing</c> or empty.</param>
        public static void NotEmpty<T>(string paramName, params T[] values)
        {
            // A null or zero-length array throws, as does a null element or an empty string element.
            if (values == null || values.Length == 0)
                throw new ArgumentException(paramName);
            foreach (T value in values)
                if (value == null || string.Empty.Equals(value))
                    throw new ArgumentException(paramName);
        }
    }

}
