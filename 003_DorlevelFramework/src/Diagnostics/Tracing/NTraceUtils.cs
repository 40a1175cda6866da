/*
 * Renders a message pack, plus its exception details, through delegates that the listener
 * supplies.
 */
using Dorlevel.Framework.Utils.Extensions;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    public static class NTraceUtils
    {
        #region Static Methods

        /// <summary>
        /// Recurses into inner exceptions first, so the innermost exception's block comes first and
        /// the outer ones follow. One shared builder collects every block. The return value is the
        /// whole accumulated text, not a single message.
        /// </summary>
        private static string FetchDetailsAndReturnRealMsg(Exception ex, StringBuilder sb)
        {
            string realMsg = string.Empty;
            if (ex.InnerException.Assigned())
                realMsg = FetchDetailsAndReturnRealMsg(ex.InnerException, sb);

            if (sb.Length > 0)
                sb.Append(Environment.NewLine);

            sb.AppendLine(Environment.NewLine + "Message: " + ex.Message);
            sb.AppendLine(Environment.NewLine + "Source: " + ex.Source);
            sb.AppendLine(Environment.NewLine + "TargetSite: " + ex.TargetSite);
            sb.AppendLine(Environment.NewLine + "StackTrace: " + ex.StackTrace);
            realMsg = sb.ToString();
            return (realMsg.Assigned() ? realMsg : ex.Message);
        }

        internal delegate void BaseWriteLine(string message);
        internal delegate void BaseWriteLineCtg(string message, string category);

        /// <summary>
        /// Writes the pack's text first, then the exception details as a second line. Both go
        /// through the category delegate whenever the pack supplies a category.
        /// </summary>
        internal static void NTraceWriteLine<TMsgPack>(
             BaseWriteLineCtg writelineCtgDlg, BaseWriteLine writelineDlg, TMsgPack content)
             where TMsgPack : NTraceMsgPack
        {
            string category = content.GetCategoryString();

            if (category.Assigned())
                writelineCtgDlg(content.ToString(), category);
            else
                writelineDlg(content.ToString());

            if (content.Ex.Assigned())
                if (category.Assigned())
                    writelineCtgDlg(GetBaseExceptionMessage(content.Ex), category);
                else
                    writelineDlg(GetBaseExceptionMessage(content.Ex));
        }

        public static string GetBaseExceptionMessage(Exception e)
        {
            return FetchDetailsAndReturnRealMsg(e, new StringBuilder());
        }
        #endregion Static Methods
    }
}
