/*
 * File listener that appends to one named file and reports when the file reaches a size limit, so
 * NTraceBase can swap in a new file. FileMode.Append creates the file if it is missing.
 */
using System;
using System.IO;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    public class NTraceFileWriter<TMsgPack> : NTraceCustomWriter<TMsgPack> where TMsgPack : NTraceMsgPack, new()
    {
        #region Constants
        private const string FilePfx = @"NTraceLog_";
        private const string FileExt = @".log";
        #endregion Constants

        #region Members
        private int fMaxFileSize = 0;
        private string fFileName = String.Empty;
        #endregion

        #region Constructors
        public NTraceFileWriter(string filename, int maxFileSize)
            : base(new FileStream(filename, FileMode.Append))
        {
            fFileName = filename;
            fMaxFileSize = maxFileSize;
        }

        public NTraceFileWriter(string filename)
            : this(filename, 0)
        { }

        #endregion

        /// <summary>
        /// Converts megabytes to bytes, so 10 gives 10 * 1024 * 1024 = 10,485,760.
        /// </summary>
        protected virtual int GetChunkSize()
        {
            return fMaxFileSize * 1024 * 1024;

        }

        /// <summary>
        /// Returns false when the limit is 0 or the file no longer exists. The length is read from
        /// disk, so buffered output that has not been flushed is not counted.
        /// </summary>
        public override bool RequiresRecreate()
        {
            return File.Exists(fFileName)
                ? fMaxFileSize > 0 && (new FileInfo(fFileName).Length >= GetChunkSize())
                : false;
        }
    }
}
