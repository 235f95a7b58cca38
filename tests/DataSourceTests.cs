/*
 * Unit tests, without any window, for DataSourceHelper.GetTypedDataSource and for the Uri
 * extension that decides whether a file system watcher can replace polling.
 */
using System;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Helpers.ExternalData;
using Xunit;

namespace WelreRel.Tests
{
    public class DataSourceTests
    {
        [Fact]
        public void ASourceOfAnUnknownTypeStaysGeneric()
        {
            DataSource unknown = new DataSource();
            unknown.TypeName = "Unknown";
            // A type name that has no typed class gives back the same instance, not a copy.
            Assert.Same(unknown, DataSourceHelper.GetTypedDataSource(unknown));
        }

        [Fact]
        public void OnlyFilePathsAreEligableForAFileSystemWatcher()
        {
            string dir = System.IO.Path.GetTempPath();
            // With the argument true, a file path counts only if its folder exists. With false,
            // the missing folder is accepted. Http and ftp addresses never count.
            Assert.True(new Uri(System.IO.Path.Combine(dir, "values.txt")).IsEligableForPollByFileSystemWatcher(true));
            Assert.False(new Uri(System.IO.Path.Combine(dir, "no-such-dir", "values.txt")).IsEligableForPollByFileSystemWatcher(true));
            Assert.True(new Uri(System.IO.Path.Combine(dir, "no-such-dir", "values.txt")).IsEligableForPollByFileSystemWatcher(false));
            Assert.False(new Uri("http://localhost/values.txt").IsEligableForPollByFileSystemWatcher(false));
            Assert.False(new Uri("ftp://localhost/values.txt").IsEligableForPollByFileSystemWatcher(false));
        }
    }
}
