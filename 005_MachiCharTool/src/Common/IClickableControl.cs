using System;
using System.Windows.Forms;

namespace MachiCharTool.Common
{
    /// <summary>The interface of clickable buttons.</summary>
    internal interface IClickableControl
    {
        /// <summary>Gets or sets a flag of clickable.</summary>
        bool IsClickable { get; set; }

        /// <summary>Gets or sets a flag of a change of animation.</summary>
        bool IsChangableAnimation { get; set; }

        /// <summary>Called when the control is clicked.</summary>
        /// <param name="sender">The object sent an event.</param>
        /// <param name="e">The arguments of an event.</param>
        void OnClick(Object sender, EventArgs e);
    }
}
