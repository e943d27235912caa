/*
 * Abstract base declaring one Validation(root, checker, index, prefix) method that subclasses such
 * as BaseWeather implement.
 */
using System.Windows.Forms;
using MachiCharTool.Common;
using MachiCharTool.Exceptions;
using MachiCharTool.Messages;

namespace MachiCharTool.Data
{
    public abstract class BaseDuplicated
    {
        public abstract void Validation(MachiCharData root, ErrorChecker checker, int index, string prefix);
    }
}
