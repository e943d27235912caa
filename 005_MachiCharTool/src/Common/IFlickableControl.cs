using System.Windows.Forms;

namespace MachiCharTool.Common
{
    /// <summary>The interface of flickable buttons.</summary>
    internal interface IFlickableControl
    {
        /// <summary>Gets or sets a flag of flickable.</summary>
        bool IsFlickable { get; set; }
    }
}
