/*
 * AppInformation's version text and its copy with separate Features.
 */
using System.Globalization;
using System.Threading;
using AlbeLix.Models;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Checks that AppInformation's version text keeps a dot and a trailing zero under a culture
    /// that uses a comma as decimal separator, and that DeepCopy keeps AppName but gives the copy
    /// separate Features.
    /// </summary>
    public class AppInformationTests
    {
        [Fact]
        public void VersionStringEndsWholeVersionsInZeroWithADotInAnyCulture()
        {
            // The current culture is saved so the finally block can restore it, and later tests on
            // this thread do not run with German formatting.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("6.0", new AppInformation { Version = 6 }.VersionString);
                Assert.Equal("6.3", new AppInformation { Version = 6.3 }.VersionString);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DeepCopyGivesTheCopyItsOwnFeatures()
        {
            var original = new AppInformation { AppName = "Tool" };

            var copy = original.DeepCopy();
            copy.Features.TipScreen = true;

            Assert.Equal("Tool", copy.AppName);
            Assert.False(original.Features.TipScreen);
        }
    }
}
