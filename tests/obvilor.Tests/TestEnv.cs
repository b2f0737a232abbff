using System;
using System.IO;
using Xunit;

// The program keeps one Model and works in the current folder: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obvilor.Tests
{
    /// <summary>
    /// A new empty working folder for one test; the old one is restored on Dispose.
    /// </summary>
    public sealed class ScratchDir : IDisposable
    {
        readonly string mOld = Environment.CurrentDirectory;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "obvilor-" + Guid.NewGuid().ToString("N"));

        public ScratchDir()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = mOld;
        }
    }
}
