/*
 * Data for one trace entry: level (Error unless set), message and optional exception. ToString
 * renders "[Level] - Message", adding the current time only for Verbose.
 */
using System;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    public class NTraceMsgPack
    {
        public NTraceLevel Level = NTraceLevel.Error;
        public String Message;
        public Exception Ex;
        public virtual String GetCategoryString()
        {
            return String.Empty;
        }

        public override string ToString()
        {
            return "[" + Level +
                (Level == NTraceLevel.Verbose ? " - " + DateTime.Now.ToString() : String.Empty)
                + "] - " + Message;
        }
    }
}
