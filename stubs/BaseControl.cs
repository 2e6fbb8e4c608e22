// Stand-in for the client's base control library (O.BizControl.BaseControl), written from this
// project's callers: plain WinForms controls with the members that the menus use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace O.BizControl.BaseControl
{
    public class OUserControl : UserControl
    {
        /// <summary>Calls the handler every ms milliseconds while the control is visible, and at once when now is set.</summary>
        protected void RegisterVisibleAutoRunHandler(Action handler, int ms, bool now)
        {
            var timer = new Timer { Interval = ms };
            timer.Tick += (sender, e) => { if (Visible) handler(); };
            Disposed += (sender, e) => timer.Dispose();
            timer.Start();
            if (now) handler();
        }
    }

    /// <summary>A menu that the client docks in its window.</summary>
    public class OMenuBase : UserControl
    {
        public virtual void RefreshData() { }

        /// <summary>The host calls this when the menu's window closes.</summary>
        public void ClosePlugin() => OnPluginClosed(EventArgs.Empty);

        protected virtual void OnPluginClosed(EventArgs e) { }
    }

    public static class FormHelper
    {
        public static bool IsDesignMode() => LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }

    public static class OMsgBoxUtility
    {
        public static void ShowTips(IWin32Window owner, string text) => MessageBox.Show(owner, text, "提示");
    }

    public class OPanel : Panel { }

    public enum SeparateDirection { Vertical, Horizontal }

    /// <summary>A 1 px separator line.</summary>
    public class OSeparateLabel : Control
    {
        public SeparateDirection SeparateDirection { get; set; }
        public bool UseBorderColorStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var pen = new Pen(UseBorderColorStyle ? SystemColors.ControlDark : ForeColor))
            {
                if (SeparateDirection == SeparateDirection.Vertical)
                    e.Graphics.DrawLine(pen, 0, 0, 0, Height);
                else
                    e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
        }
    }

    public class OTabControl : TabControl, ISupportInitialize
    {
        public bool ShowTabPageBorder { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class OSplitContainer : SplitContainer
    {
        public int _minSize;

        public HSUCF.Controls.SplitContainer.CollapsePanel CollapsePanel { get; set; }
        public HSUCF.Controls.SplitContainer.hsSpliterPanelState SpliterPanelState { get; set; }
        public double percentPanel1 { get; set; }

        public new bool DoubleBuffered
        {
            get => base.DoubleBuffered;
            set => base.DoubleBuffered = value;
        }
    }
}
