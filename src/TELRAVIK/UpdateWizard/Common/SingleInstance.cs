using System.IO;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Tells the first process that runs under a name from the others. The first holds a lock on
    /// a file named after it in the temporary folder until it ends.
    /// </summary>
    public class SingleInstance
    {
        private readonly string m_lockPath;
        private FileStream m_lockFile;

        public SingleInstance(string name)
        {
            m_lockPath = Path.Combine(Path.GetTempPath(), name + ".lock");
        }

        public bool IsPrimaryInstance()
        {
            if (m_lockFile != null)
                return true;
            var lockFile = new FileStream(m_lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                lockFile.Lock(0, 1);
            }
            catch (IOException)
            {
                lockFile.Dispose();
                return false;
            }
            m_lockFile = lockFile;
            return true;
        }
    }
}
