/*
 * Hands out one shared ReaderFactory, created on the first access through Instance, which keeps
 * the currently chosen config reader. Setting ActiveReaderType at once builds a new reader for
 * that type and stores it in ActiveReader, so callers read ActiveReader only after setting the
 * type.
 */
using Common;
using Common.Defines;
using Config.Interfaces;
using TCE.ICore.Interfaces;

namespace Config.Core
{
    public class ReaderFactory
    {
        private static ReaderFactory instance;
        private ConfigFileType activeCfgType;
        private IReader reader;

        ReaderFactory()
        {
        }

        public static ReaderFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ReaderFactory();
                }
                return instance;
            }
        }

        public ConfigFileType ActiveReaderType
        {
            get
            {
                return activeCfgType;
            }
            set
            {
                activeCfgType = value;
                InitializeReader();
            }
        }
        public IReader ActiveReader
        {
            get { return reader; }
            // Only InitializeReader replaces the reader; outside code can read it but not assign
            // it.
            private set { reader = value; }
        }
        /// <summary>
        /// Maps SifConfigReader to a new SIFReader and XmlConfigReader to a new TagRangeReader. Any
        /// other type leaves the previous reader in place, so ActiveReader can still hold a reader
        /// built for an earlier type.
        /// </summary>
        private void InitializeReader()
        {
            switch (ActiveReaderType)
            {
                case ConfigFileType.SifConfigReader:
                    reader = new SIFReader();
                    break;
                case ConfigFileType.XmlConfigReader:
                    reader = new TagRangeReader();
                    break;
            }
        }
    }
}
