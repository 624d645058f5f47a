/*
 * Checks that logging an exception writes both the message and the exception text into
 * App_Data/error.log.
 */
using System;
using System.IO;
using Logger;
using Xunit;

namespace NorthWindService.Tests
{
    public class LogErrorTests
    {
        [Fact]
        public void LogAppendsTheMessageAndTheException()
        {
            // A fresh mark keeps entries left by earlier runs from satisfying the asserts.
            string mark = Guid.NewGuid().ToString();
            LogError.Get.Log(new InvalidOperationException("exception " + mark), "message " + mark);
            string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "error.log"));
            Assert.Contains("message " + mark, log);
            Assert.Contains("System.InvalidOperationException: exception " + mark, log);
        }
    }
}
