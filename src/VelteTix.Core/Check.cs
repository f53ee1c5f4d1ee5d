#region Using Directives

using System;
using System.Globalization;

#endregion

namespace VelteTix.Core
{
    #region Check Class

    /// <summary>
    /// Validation utility class.
    /// </summary>
    public static class Check
    {
        /// <summary>
        /// Validates that an argument is not null.
        /// </summary>
        /// <param name="argument">The argument.</param>
        /// <param name="paramName">Name of the parameter.</param>
        public static void ArgumentIsNotNull(object argument, string paramName)
        {
            // Only a null reference fails here. A boxed value type is never null, so value-type
            // arguments always pass.
            if (argument == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

        /// <summary>
        /// Validates that a string is not null or fewer than one characters.
        /// </summary>
        /// <param name="paramValue">The parameter value.</param>
        /// <param name="paramName">Name of the param.</param>
        public static void ArgumentIsNotNull(string paramValue, string paramName)
        {
            // String-typed arguments bind to this overload at compile time, so an empty string
            // also throws. The same string passed as object uses the plain null check above.
            if (String.IsNullOrEmpty(paramValue))
            {
                throw new ArgumentNullException(paramName, "Value cannot be null or zero-length.");
            }
        }

        // AreEqual

        /// <summary>
        /// Validates that a string is equal to an expected value.
        /// </summary>
        /// <param name="expected">The expected string.</param>
        /// <param name="actual">Actual string from the tests.</param>
        public static void AreEqual(string expected, string actual)
        {
            // By default case is ignored under the invariant culture, so "ABC" and "abc" pass.
            AreEqual(expected, actual, true, CultureInfo.InvariantCulture, null);
        }

        /// <summary>
        /// Validates that a string is equal to an expected value.
        /// </summary>
        /// <param name="expected">The expected string.</param>
        /// <param name="actual">Actual string from the tests.</param>
        /// <param name="ignoreCase">Indicates whether case should be ignored during comparison.</param>
        public static void AreEqual(string expected, string actual, bool ignoreCase)
        {
            AreEqual(expected, actual, ignoreCase, CultureInfo.InvariantCulture, null);
        }

        /// <summary>
        /// Validates that a string is equal to an expected value.
        /// </summary>
        /// <param name="expected">The expected string.</param>
        /// <param name="actual">Actual string from the tests.</param>
        /// <param name="ignoreCase">Indicates whether case should be ignored during comparison.</param>
        /// <param name="culture">Object that supplies culture-specific comparison information.</param>
        public static void AreEqual(string expected, string actual, bool ignoreCase, CultureInfo culture)
        {
            AreEqual(expected, actual, ignoreCase, culture, null);
        }

        /// <summary>
        /// Validates that a string is equal to an expected value.
        /// </summary>
        /// <param name="expected">The expected string.</param>
        /// <param name="actual">Actual string from the tests.</param>
        /// <param name="ignoreCase">Indicates whether case should be ignored during comparison.</param>
        /// <param name="culture">Object that supplies culture-specific comparison information.</param>
        /// <param name="message">The message.</param>
        public static void AreEqual(string expected, string actual, bool ignoreCase, CultureInfo culture, string message)
        {
            // String.Compare treats two nulls as equal and null as less than any string. Two null
            // arguments therefore pass, and a null against "" fails.
            if (String.Compare(expected, actual, ignoreCase, culture) != 0)
            {
                if (String.IsNullOrEmpty(message))
                {
                    message = "Object does not equal expected value.";
                }

                // A plain Exception is thrown, not an ArgumentException, so catch blocks filtering
                // on argument exceptions do not see it. An empty message falls back to the default
                // text as well as a null one.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Validates that an object is equal to an expected value.
        /// </summary>
        /// <param name="expected">The expected object.</param>
        /// <param name="actual">Actual object from tests.</param>
        public static void AreEqual(object expected, object actual)
        {
            AreEqual(expected, actual, null);
        }

        /// <summary>
        /// Validates that an object is equal to an expected value.
        /// </summary>
        /// <param name="expected">The expected object.</param>
        /// <param name="actual">Actual object from tests.</param>
        /// <param name="message">The message.</param>
        public static void AreEqual(object expected, object actual, string message)
        {
            // Object.Equals handles nulls, so two nulls count as equal and no exception is thrown.
            if (!Object.Equals(expected, actual))
            {
                // The type message is used only when both values are non-null and their runtime
                // types differ. For example, boxed 1 (int) against boxed 1L (long) reports
                // different types.
                if ((actual != null) && (expected != null) && (!(actual.GetType().Equals(expected.GetType()))))
                {
                    throw new Exception(message ?? "Expected and actual values are different types.");
                }

                throw new Exception(message ?? "Expected and actual values are different.");
            }
        }

        // AreNotEqual

        /// <summary>
        /// Validates that a value is not equal to an object.
        /// </summary>
        /// <param name="notExpected">The expected object.</param>
        /// <param name="actual">Actual object from the tests.</param>
        public static void AreNotEqual(string notExpected, string actual)
        {
            // The comparison is ordinal and case-sensitive. notExpected must not be null, because
            // the instance Equals call would throw NullReferenceException before any check
            // happens.
            if (notExpected.Equals(actual))
            {
                // No parameter name or message is attached.
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Validates that a value is not equal to an object.
        /// </summary>
        /// <param name="notExpected">The not expected object.</param>
        /// <param name="actual">Actual object from the tests.</param>
        public static void AreNotEqual(object notExpected, object actual)
        {
            AreNotEqual(notExpected, actual, null);
        }

        /// <summary>
        /// Validates that a value is not equal to an object.
        /// </summary>
        /// <param name="notExpected">The not expected object.</param>
        /// <param name="actual">Actual object from the tests.</param>
        /// <param name="message">The message.</param>
        public static void AreNotEqual(object notExpected, object actual, string message)
        {
            if (Object.Equals(notExpected, actual))
            {
                // String.Format renders a null value as empty text between the angle brackets.
                throw new Exception(
                    message ??
                    String.Format("Expected and actual values are the same -  Not Expected <{0}>; Actual <{1}>",
                                  notExpected, actual));
            }
        }

        /// <summary>
        /// Validates that an object is not null.
        /// </summary>
        /// <param name="o">Object being validated.</param>
        public static void IsNotNull(object o)
        {
            if (o == null)
            {
                // This throws NullReferenceException rather than ArgumentNullException. Callers
                // catching argument exceptions will not see it.
                throw new NullReferenceException();
            }
        }

        /// <summary>
        /// Validates that an object is not null.
        /// </summary>
        /// <param name="o">Object being validated.</param>
        /// <param name="name">The name of the object to include in the exception.</param>
        public static void IsNotNull(object o, string name)
        {
            // The name is passed as a format argument, not spliced into the format, so braces
            // inside the name do not break formatting.
            IsNotNull(o, "{0} cannot be null.", new object[] {name});
        }

        /// <summary>
        /// Validates that an object is not null.
        /// </summary>
        /// <param name="o">Object being validated.</param>
        /// <param name="format">Message to be formatted and included in the exception.</param>
        /// <param name="args">Data to place in the format item specified in message.</param>
        public static void IsNotNull(object o, string format, params object[] args)
        {
            if (o == null)
            {
                // Literal braces in format must be doubled. Otherwise String.Format throws
                // FormatException instead of the intended exception.
                throw new NullReferenceException(String.Format(format, args));
            }
        }

        /// <summary>
        /// Validates that a string is not null or an empty string.
        /// </summary>
        /// <param name="s">String being validated.</param>
        public static void IsNotNullOrEmpty(string s)
        {
            // The default name produces "String value cannot be null or empty."
            IsNotNullOrEmpty(s, "String value");
        }

        /// <summary>
        /// Validates that a string is not null or an empty string.
        /// </summary>
        /// <param name="s">String being validated.</param>
        /// <param name="name">Name of the string to include in the exception.</param>
        public static void IsNotNullOrEmpty(string s, string name)
        {
            if (String.IsNullOrEmpty(s))
            {
                throw new NullReferenceException(String.Format("{0} cannot be null or empty.", name));
            }
        }

        // IsTrue

        /// <summary>
        /// Validates that a Boolean value is true.
        /// </summary>
        /// <param name="expression">Expression being validated.</param>
        public static void IsTrue(bool expression)
        {
            IsTrue(expression, null);
        }

        /// <summary>
        /// Validates that a Boolean value is true.
        /// </summary>
        /// <param name="expression">Expression being validated.</param>
        /// <param name="message">The message.</param>
        public static void IsTrue(bool expression, string message)
        {
            if (!expression)
            {
                // A null message falls back to the default text. An empty message is thrown as is.
                throw new Exception(message ?? "Expression returned false but the expected value was true.");
            }
        }

        // IsFalse

        /// <summary>
        /// Validates that a Boolean value is false.
        /// </summary>
        /// <param name="expression">Expression being validated.</param>
        public static void IsFalse(bool expression)
        {
            IsFalse(expression, null);
        }

        /// <summary>
        /// Validates that a Boolean value is false.
        /// </summary>
        /// <param name="expression">Expression being validated.</param>
        /// <param name="message">The message.</param>
        public static void IsFalse(bool expression, string message)
        {
            if (expression)
            {
                // A null message falls back to the default text. An empty message is thrown as is.
                throw new Exception(message ?? "Expression returned true but the expected value was false.");
            }
        }
    }

    #endregion
}
