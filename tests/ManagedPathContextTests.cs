/*
 * Checks kind, UniqueID and ComputerName for an empty path, a \\server\share path and the temp
 * folder, which is expected on a local, not removable, drive.
 */
using System;
using System.IO;
using Zalnodor.Music.Types;
using Xunit;

namespace Zalnodor.Tests
{
    public class ManagedPathContextTests
    {
        [Fact]
        public void TheKindAndComputerNameFollowThePath()
        {
            ManagedPathContext mpc = ManagedPathContext.Create();
            Assert.Equal(ManagedPathKind.Empty, mpc.GetManagedPath("").ManagedPathKind);
            Assert.Equal("", mpc.GetManagedPath("").UniqueID);

            IManagedFilePath unc = mpc.GetManagedPath(@"\\server\share\song.wma");
            Assert.Equal(ManagedPathKind.UNC, unc.ManagedPathKind);
            // The server name is the text between the two leading backslashes and the next
            // backslash.
            Assert.Equal("server", unc.ComputerName);

            IManagedFilePath local = mpc.GetManagedPath(Path.GetTempPath());
            Assert.Equal(ManagedPathKind.Local, local.ManagedPathKind);
            Assert.Equal(Environment.MachineName, local.ComputerName);
        }
    }
}
