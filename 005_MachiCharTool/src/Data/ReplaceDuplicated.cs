/*
 * Abstract base declaring one Validation method with the same four arguments as BaseDuplicated's.
 */
using MachiCharTool.Common;
using System.Windows.Forms;
using MachiCharTool.Messages;
using MachiCharTool.Exceptions;

namespace MachiCharTool.Data
{
    public abstract class ReplaceDuplicated
    {
        public abstract void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix);
    }
}
