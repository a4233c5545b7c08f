using System;
using System.IO;
using System.Reflection;
using Xunit;

// The forms are driven on one thread, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CapstoneProject.Tests
{
    /// <summary>
    /// Each test runs in a fresh working directory, where the program writes its statistic files.
    /// </summary>
    public abstract class InTempFolder
    {
        protected InTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "CapstoneProject.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        // The screens keep their controls and engine in private fields.
        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // The engine's rules that no public member reaches alone, such as Band.breedOrDie.
        protected static void Call(object owner, string name, params object[] arguments)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }
    }
}
