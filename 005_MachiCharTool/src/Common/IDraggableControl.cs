using System;
using System.Windows.Forms;
using System.Drawing;

namespace MachiCharTool.Common
{
    /// <summary>The interface of a draggable button.</summary>
    internal interface IDraggableControl
    {
        /// <summary>Gets or sets a flag of draggable.</summary>
        bool IsDraggable { get; set; }

        /// <summary>Gets or sets a flag of dragging status.</summary>
        bool IsDragging { get; set; }

        /// <summary>Called when a movement of dragging is started.</summary>
        /// <param name="sender">The object sent an event.</param>
        /// <param name="e">The arguments of an event.</param>
        /// <param name="clickPoint">The position of 'MouseDown'.</param>
        void OnDragStart(Object sender, EventArgs e, Point clickPoint);

        /// <summary>Called when a movement of dragging is keeping.</summary>
        /// <param name="sender">The object sent an event.</param>
        /// <param name="e">The arguments of an event.</param>
        /// <param name="cursorPoint">The position of cursor.</param>
        void OnDragging(Object sender, EventArgs e, Point cursorPoint);

        /// <summary>Called when a movement of dragging is stopped.</summary>
        /// <param name="sender">The object sent an event.</param>
        /// <param name="e">The arguments of an event.</param>
        void OnDragStop(Object sender, EventArgs e);
    }
}
