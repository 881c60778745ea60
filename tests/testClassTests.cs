/*
 * Exercises the three testClass jobs and the log file they append to, all by calling one testClass
 * instance and checking returned scores or flags. The constructor gives each test a fresh empty
 * current folder, so the relative file names the jobs use start out absent.
 */
using System;
using System.IO;
using Xunit;

namespace testScript
{
    // The jobs read and write in the current folder, so each test gets an empty one.
    public class testClassTests
    {
        private testClass test = new testClass();

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// </summary>
        public testClassTests()
        {
            // A random name keeps each test's folder apart from earlier runs.
            String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        [Fact]
        public void testFuncScoresValidEntry()
        {
            // A valid entry scores the full 80.
            Assert.Equal(80, test.testFunc(12345678, "Ann", "Lee", "ab 12c", 2, 3));
        }

        [Fact]
        public void testFuncTakesPointsAway()
        {
            // A seven-digit id costs 20, an empty first name or a digit in the surname costs 10,
            // and a 1 for 2 or a 4 for 3 costs 20.
            Assert.Equal(60, test.testFunc(1234567, "Ann", "Lee", "ab 12c", 2, 3));
            Assert.Equal(70, test.testFunc(12345678, "", "Lee", "ab 12c", 2, 3));
            Assert.Equal(70, test.testFunc(12345678, "Ann", "Le3", "ab 12c", 2, 3));
            Assert.Equal(60, test.testFunc(12345678, "Ann", "Lee", "ab 12c", 1, 3));
            Assert.Equal(60, test.testFunc(12345678, "Ann", "Lee", "ab 12c", 2, 4));
        }

        [Fact]
        public void testUserCheckAcceptsOnlyTheAccounts()
        {
            Assert.True(test.testUserCheck("administrator", "<ADMIN_PASSWORD_HASH>"));
            Assert.True(test.testUserCheck("examuser", "<EXAMUSER_PASSWORD_HASH>"));
            Assert.False(test.testUserCheck("examuser", "nope"));
        }

        [Fact]
        public void testFuncApp2ChecksTheCsv()
        {
            // With no ann.csv, or one lacking the expected line, the score stays 50; adding that
            // line raises it to 80.
            Assert.Equal(50, test.testFuncApp2("ann", "x"));
            File.WriteAllText("ann.csv", "foo\nbar\n");
            Assert.Equal(50, test.testFuncApp2("ann", "x"));
            File.WriteAllText("ann.csv", "foo\n<EXPECTED_ANSWER_HASH>\nbar\n");
            Assert.Equal(80, test.testFuncApp2("ann", "x"));
        }

        [Fact]
        public void jobsAppendToTheMacLog()
        {
            test.testFunc(12345678, "Ann", "Lee", "ab 12c", 2, 3);
            // The size is read after the first job, so the second job must make the file grow.
            Int64 size = new FileInfo("system.config.oycb").Length;
            test.testUserCheck("examuser", "nope");
            Assert.True(new FileInfo("system.config.oycb").Length > size);
            String[] lines = File.ReadAllLines("system.config.oycb");
            // Each logged line starts with the id or user name and a comma.
            Assert.Contains(lines, l => l.StartsWith("12345678,"));
            Assert.Contains(lines, l => l.StartsWith("examuser,"));
        }
    }
}
