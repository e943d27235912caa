/*
 * Makes the panel transparent to mouse hit-testing at run time, so clicks on the panel's own
 * surface go to the window beneath it.
 */
using System.Windows.Forms;

namespace ControlLibrary.Windows.Forms.EventThroughControls
{
    public class EventThroughFlowLayoutPanel : FlowLayoutPanel
    {
        //
        // FlowLayoutPanelコンポーネントのクリックを親へスルーするようにする拡張クラス
        //
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0084://WM_NCHITTEST
                    base.WndProc(ref m);
                    if (!this.DesignMode)
                    {
                        // HTCLIENT (1) is replaced by HTTRANSPARENT (-1). In design mode the
                        // result is left alone so that the designer can still select the panel.
                        if ((int)m.Result == 0x01)
                        {
                            m.Result = (System.IntPtr)(-1);

                            return;
                        }
                    }
                    return;
            }
            base.WndProc(ref m);
        }
    }
}
