/*
 * Hosts one AdviseView that fills the menu panel, passes refresh requests to it, and saves
 * NEEQLastRecord when the plugin closes.
 */
namespace O.Menu.Trade.NEEQ
{
    using O.BizControl.BaseControl;
    using O.Common.Public;
    using System;

    [MenuRequiredCache("Stock", "market_no:10"), MenuRequiredCache("Stockholder")]
    public class NEEQAdviseView : OMenuBase
    {
        private AdviseView adviseView;
        private System.ComponentModel.IContainer components = null;

        public NEEQAdviseView()
        {
            this.InitializeComponent();
            FormHelper.IsDesignMode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The child docks to fill the host and both share a 1151x525 design size;
        /// ResumeLayout(false) applies the settings without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.adviseView = new AdviseView();
            base.SuspendLayout();
            this.adviseView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adviseView.Font = new System.Drawing.Font(StringTable.Get(0), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.adviseView.Location = new System.Drawing.Point(0, 0);
            this.adviseView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.adviseView.Name = StringTable.Get(14);
            this.adviseView.Size = new System.Drawing.Size(1151, 525);
            this.adviseView.TabIndex = 1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.adviseView);
            base.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            base.Name = StringTable.Get(14);
            base.Size = new System.Drawing.Size(1151, 525);
            base.ResumeLayout(false);
        }

        protected override void OnPluginClosed(EventArgs e)
        {
            // The base close handling runs first, and the last-record state is saved after it.
            base.OnPluginClosed(e);
            O.BizControl.NEEQ.NEEQLastRecord.Intance.Save();
        }

        public override void RefreshData()
        {
            this.adviseView.RefreshData();
        }
    }
}
