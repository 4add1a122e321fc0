/*
 * ClientOS's text dump lists the installed .NET versions.
 */
using System.Collections.Generic;
using AlbeLix.Models;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Checks that ClientOS.ToString writes the NetVersions list after its label, joined by a comma
    /// and a space, in list order.
    /// </summary>
    public class ClientOSTests
    {
        [Fact]
        public void ToStringListsTheNetVersions()
        {
            var os = new ClientOS { Family = "Windows", NetVersions = new List<string> { "4.8", "3.5" } };

            Assert.Contains("NetVersions:4.8, 3.5", os.ToString());
        }
    }
}
