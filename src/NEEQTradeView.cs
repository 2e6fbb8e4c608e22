/*
 * Hosts one NEEQView that fills the menu panel, passes refresh requests to it, and saves
 * NEEQLastRecord when the plugin closes.
 */
namespace O.Menu.Trade.NEEQ
{
    using O.BizControl.BaseControl;
    using O.BizControl.NEEQ;
    using O.Common.Public;
    using System;

    [MenuRequiredCache("Stock", "market_no:10"), MenuRequiredCache("FundParamValue")]
    public class NEEQTradeView : OMenuBase
    {
        private System.ComponentModel.IContainer components = null;
        private NEEQView neeqView1;

        public NEEQTradeView()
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
        /// The child docks to fill the host, and both share a 1092x577 design size; the font is
        /// built with charset 134 and scales with AutoScaleMode.Font.
        /// </summary>
        private void InitializeComponent()
        {
            this.neeqView1 = new NEEQView();
            base.SuspendLayout();
            this.neeqView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.neeqView1.Font = new System.Drawing.Font(StringTable.Get(0), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.neeqView1.Location = new System.Drawing.Point(0, 0);
            this.neeqView1.Name = StringTable.Get(0x2e);
            this.neeqView1.Size = new System.Drawing.Size(1092, 577);
            this.neeqView1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.neeqView1);
            base.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            base.Name = StringTable.Get(0x42);
            base.Size = new System.Drawing.Size(1092, 577);
            base.ResumeLayout(false);
        }

        protected override void OnPluginClosed(EventArgs e)
        {
            base.OnPluginClosed(e);
            // The save runs only after the base close handling has finished.
            NEEQLastRecord.Intance.Save();
        }

        public override void RefreshData()
        {
            this.neeqView1.RefreshData();
        }
    }
}
