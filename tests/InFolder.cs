using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nikkud.Tests
{
    /// <summary>
    /// Each test runs in a folder of its own, as the program runs in its own: the database made
    /// from NikkudDataBase.sql and the folder where Install keeps its date, with a trial begun
    /// today, so the tests begin behind the start check.
    /// </summary>
    public abstract class InFolder : IDisposable
    {
        protected const string InstallFile = "C:/Windows/System32/nhfl.hfl";
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string previous = Environment.CurrentDirectory;

        protected InFolder()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "C:/Windows/System32"));
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NikkudDataBase.sql");
            ProcessStartInfo sqlite = new ProcessStartInfo("sqlite3", "NikkudDataBase.accdb \".read '" + script + "'\"");
            sqlite.WorkingDirectory = Folder;
            sqlite.UseShellExecute = false;
            Process.Start(sqlite).WaitForExit();
            Environment.CurrentDirectory = Folder;
            Assert.True(new Install().InstallProgram());
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Folder, true);
        }

        protected static object Field(object pObject, string pName)
        {
            return pObject.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pObject);
        }

        protected static void SetField(object pObject, string pName, object pValue)
        {
            pObject.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pObject, pValue);
        }

        protected static object Call(object pObject, string pName, params object[] pArguments)
        {
            Type type = pObject as Type ?? pObject.GetType();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | (pObject is Type ? BindingFlags.Static : BindingFlags.Instance);
            return type.GetMethod(pName, flags).Invoke(pObject is Type ? null : pObject, pArguments);
        }
    }
}
