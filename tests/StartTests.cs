/*
 * Tests Install's trial check, which reads the date kept in InstallFile. InstallDate calls
 * Install's static DateToMispar through InFolder's Call helper, which passes no instance when
 * given a Type. This produces the text a test writes into the file to move the trial start.
 * Because InFolder has already begun a trial today, each test starts from TempReadWrite.
 */
using System;
using System.IO;
using Xunit;

namespace Nikkud.Tests
{
    public class StartTests : InFolder
    {
        private static string InstallDate(DateTime pDate)
        {
            return Call(typeof(Install), "DateToMispar", pDate).ToString();
        }

        [Fact]
        public void FirstStartBeginsTheTrialAndTheTitleShowsThirtyDaysLeft()
        {
            // With the file gone, Form1's first start begins a new trial, which the check
            // afterwards reports.
            File.Delete(InstallFile);
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Contains("נותרו 30 ימי ניסיון", form.Text);
            }
            Assert.Equal(Install.PermissionLevel.TempReadWrite, Install.CheckIsInstalled());
        }

        [Fact]
        public void StartCheckFollowsTheInstallDate()
        {
            Assert.Equal(Install.PermissionLevel.TempReadWrite, Install.CheckIsInstalled());
            // A start 31 days back is past the 30 days the title counts, so the trial has passed.
            File.WriteAllText(InstallFile, InstallDate(DateTime.Now.AddDays(-31)));
            Assert.Equal(Install.PermissionLevel.DatePassed, Install.CheckIsInstalled());
            File.Delete(InstallFile);
            // A missing file alone gives NotAccessed, so the check does not begin a trial itself.
            Assert.Equal(Install.PermissionLevel.NotAccessed, Install.CheckIsInstalled());
        }

        [Fact]
        public void WrongLicencePasswordIsRefusedAndTheTrialStaysPassed()
        {
            File.WriteAllText(InstallFile, InstallDate(DateTime.Now.AddDays(-31)));
            Assert.False(new Install("12345").InstallProgram());
            // A refused password leaves the passed trial as it was.
            Assert.Equal(Install.PermissionLevel.DatePassed, Install.CheckIsInstalled());
        }
    }
}
