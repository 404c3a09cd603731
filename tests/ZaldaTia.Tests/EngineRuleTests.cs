/*
 * Checks engine rules directly, without the window: the subfolder a job picks for each source,
 * which robocopy exit codes count as success, what validation reports and estimates, that a
 * cancelled zip leaves no file, and that an unreadable hash line fails verification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZaldaTia.Tests
{
    public class EngineRuleTests : FormTestBase
    {
        /// <summary>
        /// Builds a job that targets the temp drive, is stamped with the current time and uses
        /// default robocopy options.
        /// </summary>
        private static Models.BackupJob Job(List<string> sources, bool createZip)
        {
            return Models.BackupJob.Create(sources, Drive, createZip, DateTime.Now, false, new Engines.RobocopyOptions());
        }

        [Fact]
        public void EachSource_GetsItsOwnSubfolder_AndADriveRootItsLetter()
        {
            var job = Job(new List<string>(), false);

            // The trailing separator is dropped before the last segment is taken. A drive root has
            // no segment, so its letter is used. Backslashes and forward slashes both split the
            // path.
            Assert.Equal(Path.Combine(job.DestinationFolder, "Data"), job.GetDestinationForSource(@"C:\Data\"));
            Assert.Equal(Path.Combine(job.DestinationFolder, "D"), job.GetDestinationForSource(@"D:\"));
            Assert.Equal(Path.Combine(job.DestinationFolder, "docs"), job.GetDestinationForSource("/home/user/docs\\"));
        }

        [Fact]
        public void ExitCodesBelowEight_Succeed()
        {
            // Exit codes 0 to 7 count as success; 8 and above count as failure.
            Assert.True(Engines.RobocopyEngine.IsSuccessExitCode(0));
            Assert.True(Engines.RobocopyEngine.IsSuccessExitCode(7));
            Assert.False(Engines.RobocopyEngine.IsSuccessExitCode(8));
            Assert.False(Engines.RobocopyEngine.IsSuccessExitCode(16));
        }

        [Fact]
        public void Validation_ListsMissingSources_AndCountsRoomForTheZip()
        {
            var docs = MakeFolder("docs", "a.txt", "bb.txt");
            var missing = Path.Combine(Root, "missing");

            var result = new Engines.BackupValidator().Validate(Job(new List<string> { docs, missing }, true));

            Assert.False(result.IsValid);
            Assert.Equal(new[] { "Source folder does not exist: " + missing }, result.Errors);
            // MakeFolder writes each file's own name as its content, so the source holds 5 + 6 =
            // 11 bytes, and asking for a zip doubles the estimate to 22. The missing source gives
            // an error but does not stop the existing one from being counted.
            Assert.Equal(2 * ("a.txt".Length + "bb.txt".Length), result.EstimatedRequiredBytes);
            Assert.True(result.AvailableBytes > 0);
        }

        [Fact]
        public void CancelledZip_IsDeleted()
        {
            var docs = MakeFolder("docs", "a.txt");
            var zip = Path.Combine(Root, "docs.zip");
            var zipper = new Engines.ZipEngine(new Engines.LogEngine(new TextBox()));

            // The cancel callback answers true from the start, so Compress throws and must not
            // leave a partial archive behind.
            Assert.Throws<OperationCanceledException>(() => zipper.Compress(docs, zip, () => true));
            Assert.False(File.Exists(zip));
        }

        [Fact]
        public void Verify_ReportsALineItCannotRead()
        {
            var hashFile = Path.Combine(MakeFolder("backup"), "hashes.txt");
            // A line with no separator cannot be split into hash and path, and it must yield
            // exactly one error.
            File.WriteAllText(hashFile, "no separator here\n");

            var result = new Engines.HashVerificationEngine().Verify(hashFile);

            Assert.False(result.IsValid);
            Assert.Single(result.Errors);
        }
    }
}
