/*
 * Tests that the system library lives as long as its project. Loading the resource manager opens
 * the library under a working context of its own with scope "Library", and closing the project
 * clears it. When the platform root points at an empty location, loading fails with a "not found"
 * message.
 */
using System;
using System.IO;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Xunit;

namespace Tests.Part015
{
    /// <summary>015: the system library is opened as a project of its own while a project uses it.</summary>
    public class SystemLibraryTests
    {
        [Fact]
        public void TheSystemLibraryIsOpenWhileTheProjectIs()
        {
            ICoreObject plc;
            var context = Start.Part015.CreateProject("S71500", out plc);
            var syslib = (SysLibResourceManager)context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");
            // The library context's scope is "Library", which keeps it apart from the project's
            // context.
            Assert.Equal("Library", ((IDlc)syslib.LibPersistence).WorkingContext.Scope);
            context.Close();
            // Closing the project also releases the library's persistence.
            Assert.Null(syslib.LibPersistence);
        }

        [Fact]
        public void AProjectNeedsTheSystemLibraryFolder()
        {
            string root = PlatformEnvironment.RootDirectory;
            // The root is static state. Here it is pointed at a temporary folder that does not
            // exist, so the system library folder cannot be found.
            PlatformEnvironment.RootDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                ICoreObject plc;
                var context = Start.Part015.CreateProject("S71500", out plc);
                Exception error = Assert.ThrowsAny<Exception>(() => context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager"));
                Assert.Contains("not found", error.Message);
            }
            finally
            {
                // The root is restored even when an assertion fails, so later tests find the
                // library again.
                PlatformEnvironment.RootDirectory = root;
            }
        }
    }
}
