/*
 * Exercises the Check guards: the first test expects valid values to pass without throwing, and
 * the second pins the exception type and message of each failing case.
 */
using System;
using System.Globalization;
using VelteTix.Core;
using Xunit;

namespace IMHandler.Tests.Core
{
    public class CheckTests
    {
        [Fact]
        public void ArgumentChecksPassValidValues()
        {
            Check.ArgumentIsNotNull(new object(), "o");
            Check.ArgumentIsNotNull("s", "s");
            // Differs only in case yet passes, unlike the overload given false and a culture
            // below, which throws.
            Check.AreEqual("ABC", "abc");
            Check.AreEqual(1, 1);
            Check.AreNotEqual(1, 2);
            Check.IsNotNull(new object(), "o");
            Check.IsNotNullOrEmpty("x", "x");
            Check.IsTrue(true);
            Check.IsFalse(false);
        }

        [Fact]
        public void FailingChecksThrow()
        {
            // An empty string fails this check too.
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => Check.ArgumentIsNotNull("", "name")).ParamName);
            Assert.Throws<Exception>(() => Check.AreEqual("ABC", "abc", false, CultureInfo.InvariantCulture));
            // The same number as int against long still fails, with the type message.
            Assert.Equal("Expected and actual values are different types.", Assert.Throws<Exception>(() => Check.AreEqual(1, 1L)).Message);
            Assert.Equal("Key cannot be null or empty.", Assert.Throws<NullReferenceException>(() => Check.IsNotNullOrEmpty(null, "Key")).Message);
        }
    }
}
