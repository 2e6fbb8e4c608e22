/*
 * Builds a composite view: a money bar on top, a quotation panel on the left, and a splitter with
 * a position grid above an order panel and a tab control. One NEEQFundInfo instance is shared as
 * the data source of the money bar, the quotation panel and the order panel. It is refreshed when
 * the order panel raises an asset change or an order-success event with '1'. The view passes
 * events between child panels: quotation clicks feed the order panel, and stock changes decide
 * whether tabDeclareQuotation is in the tab control. The entrust and deal tabs build their panels
 * on first selection, so every refresh path null-checks those two fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using O.BizControl.BaseControl;
using O.BizControl.NEEQ;
using O.Common.LogicServiceEQ;
using O.BizControl;
using O.BizCommon.EquityCache;
using O.BizCommon.Cache;
using O.Common.GlobalContext;
using O.EquityCommon;
using O.Common.Thread;
using O.Common.Public;

namespace O.Menu.Trade.NEEQ
{
    [ToolboxItem(true)]
    public class NEEQView : OUserControl
    {


        /// <summary>
        /// With a non-zero handle, Win32 LockWindowUpdate stops drawing in that window until it is
        /// called again with IntPtr.Zero.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Index that tabDeclareQuotation takes when present. tabNeeqPand, tabNeeqEntrust and
        /// tabNeeqDeal sit at 0, 1 and 2, and TabPages.Add appends the declaration page after them
        /// at 3.
        /// </summary>
        const int CNS_PAGEINDEX = 3;
        /// <summary>
        /// Index of tabNeeqPand, selected when the declaration page is taken out.
        /// </summary>
        private const int CNS_DEFAULTINDEX = 0;

        /// <summary>
        /// One instance is shared by reference with neeqMoneyBar, pnlNeeqQuotation and pnlNeeqOrder
        /// in OnLoad, so the AssetNo set here is the one all three hold.
        /// </summary>
        private NEEQFundInfo _neeqFundInfo;

        public NEEQView()
        {
            InitializeComponent();
            // Created after InitializeComponent, but only handed to the panels in OnLoad.
            _neeqFundInfo = new NEEQFundInfo();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (FormHelper.IsDesignMode())
                return;

            base.OnLoad(e);
            // The data source is wired first so the Refresh below acts on the object the panels
            // already hold.
            neeqMoneyBar.DataSource = _neeqFundInfo;
            pnlNeeqQuotation.AssetInfo = _neeqFundInfo;
            pnlNeeqOrder.AssetInfo = _neeqFundInfo;
            // Without a request object the asset number stays unset until the first AssetChange
            // event.
            if (pnlNeeqOrder.StockNeeqReq != null)
            {
                _neeqFundInfo.AssetNo = pnlNeeqOrder.StockNeeqReq.AssetNo;
                _neeqFundInfo.Refresh();
            }
            this.Disposed += new EventHandler(NEEQView_Disposed);
            // A double-click on the declaration panel goes straight to the order panel and does
            // not pass through this view.
            declareQuotationPanel.QuotationDoubleClick += new DeclareQuotationPanel.DoubleClickEventHandle(pnlNeeqOrder.ClickQuotationSetOrderPnl);
            pnlNeeqPand.AsynInitAllEntrust();

            // RefreshBar is registered with the base class's visibility-based auto-run, with 5000
            // as its period argument.
            base.RegisterVisibleAutoRunHandler(RefreshBar, 5000, true);

            // The declaration page starts hidden and is added back only when StockChange meets
            // TransferMode 'T'.
            if (tabcNeeq.TabPages.ContainsKey(tabDeclareQuotation.Name))
            {
                tabcNeeq.TabPages.RemoveByKey(tabDeclareQuotation.Name);
            }         
        }

        /// <summary>
        /// A page removed from TabPages is no longer a child of the tab control, so disposing the
        /// view would not reach it. It is disposed here only while it is detached.
        /// </summary>
        private void NEEQView_Disposed(object sender, EventArgs e)
        {
            if (!tabcNeeq.TabPages.ContainsKey(tabDeclareQuotation.Name)  && tabDeclareQuotation != null && !tabDeclareQuotation.IsDisposed)
            {
                tabDeclareQuotation.Dispose();
            }           
        }

        /// <summary>
        /// Repoints the shared fund object at the new asset and reloads it, then lets the position
        /// grid follow the same asset.
        /// </summary>
        void AssetChange(object sender, AssetEventArgs args)
        {

            _neeqFundInfo.AssetNo = args.AssetNo;
            _neeqFundInfo.Refresh();
            neeqPositionView.AssetChanged(sender, args);

        }

        /// <summary>
        /// Subscribes quotations for the chosen stock. It then shows or hides the declaration page
        /// from the cached TransferMode: 'T' adds the page and selects it, and 'M' removes it and
        /// goes back to tabNeeqPand. Any other mode leaves the tabs as they are.
        /// </summary>
        void StockChange(object sender, IStockCache args)
        {
            if (args == null)
                return;
            var stkInfo = GContext.Get<IClientCacheReader>().NeeqStock.GetPK(args.ReportCode, args.MarketNo, false);
            pnlNeeqQuotation.BeginSubscribe(args.ReportCode, args.MarketNo, null);
           if (stkInfo.TransferMode == 'T')
            {
                declareQuotationPanel.StockChange(args.ReportCode, args.MarketNo);
                if (!tabcNeeq.TabPages.ContainsKey(tabDeclareQuotation.Name))
                {
                    tabcNeeq.TabPages.Add(tabDeclareQuotation);
                }
                // Setting SelectedIndex raises SelectedIndexChanged. The handler does nothing for
                // this page, because its name matches neither lazily built tab.
                tabcNeeq.SelectedIndex = CNS_PAGEINDEX;
            }
            else if (stkInfo.TransferMode == 'M')
            {
                if (tabcNeeq.TabPages.ContainsKey(tabDeclareQuotation.Name))
                {
                    tabcNeeq.TabPages.Remove(tabDeclareQuotation);
                }
                tabcNeeq.SelectedIndex = CNS_DEFAULTINDEX;
            }
            // Runs for every mode, after the tab switch, so the order panel takes focus last.
            pnlNeeqOrder.AfterSetDelareFocus();
        }

        /// <summary>
        /// The clicked quantity is converted to Int64 before it is passed on.
        /// </summary>
        void SetNum(object Sender, NumClickEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            pnlNeeqOrder.ClickQuotationNum(Sender, Convert.ToInt64(args.Number));
        }

        void SetPrice(object Sender, PriceClickEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            pnlNeeqOrder.ClickQuotationSetPrice(Sender, args);
        }

        void DoubleClickOfPosition(object sender, ISpotPositionCache args)
        {
            if (args == null)
            {
                return;
            }
            pnlNeeqOrder.PositionDoubleClick(sender, args);
        }

        void AvailableChange(object sender, CanUseEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            pnlNeeqQuotation.ShowCanUse(args.CanUseInfos);
        }

        void DirectionChange(object sender, DirectionChangeEventArgs args)
        {
            if (args == null)
                return;
            declareQuotationPanel.DirectionChange(sender, args);
        }

        /// <summary>
        /// Only the code '1' triggers the refreshes. It refreshes the pending list, funds,
        /// positions, and the entrust panel if that panel has been built.
        /// </summary>
        void OrderSuccess(object sender, char args)
        {
            if (args == '1')
            {
                pnlNeeqPand.RefreshView();
                _neeqFundInfo.Refresh();
                neeqPositionView.RefreshViewNow();

                if (_neeqEntrustPanel != null)
                    _neeqEntrustPanel.RefreshView();
            }
        }

        void AgreeNoChange(object sender, AgreeNoChangeEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            declareQuotationPanel.AgreeNoChange(args.AgreeNo);
        }

        /// <summary>
        /// Stay null until their tabs are first selected. The deal panel is never touched by
        /// OrderSuccess, only by RefreshData.
        /// </summary>
        NEEQEntrustPanel _neeqEntrustPanel;
        NEEQDealPanel _neeqDealPanel;

        /// <summary>
        /// Checks by tab name, not by index, because the declaration page can come and go and shift
        /// positions.
        /// </summary>
        private void tabNeeq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabcNeeq.SelectedTab.Name == "tabNeeqEntrust")
            {
                // The orders panel is built on the first visit to its tab and then kept, so its
                // query starts only when the tab is opened. Until then the field is null, which is
                // why OrderSuccess and RefreshData check it.
                if (_neeqEntrustPanel == null)
                {
                    try
                    {
                        // Drawing of the parent window is frozen while the panel is built and
                        // sized, so the half-configured control is not painted. The finally block
                        // always releases the lock, even if construction throws.
                        LockWindowUpdate(this.Parent.Handle);
                        _neeqEntrustPanel = new NEEQEntrustPanel();
                        _neeqEntrustPanel.Mode = TradeMode.Buy;
                        _neeqEntrustPanel.IsShowSumPnl = false;
                        _neeqEntrustPanel.IsShowBeforeCancel = true;
                        _neeqEntrustPanel.Dock = DockStyle.Fill;
                        _neeqEntrustPanel.IsDoubleCancelOrder = true;
                        _neeqEntrustPanel.EntrustDirect = "";
                        _neeqEntrustPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        _neeqEntrustPanel.InsId = 0;
                        _neeqEntrustPanel.IsDrawHeaderLine = false;
                        _neeqEntrustPanel.IsDrawHeaderLine2 = false;
                        _neeqEntrustPanel.IsShowInsNo = false;
                        _neeqEntrustPanel.Location = new System.Drawing.Point(0, 0);
                        _neeqEntrustPanel.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                        _neeqEntrustPanel.MarketNo = 10;
                        _neeqEntrustPanel.GridViewName = "NEEQ_EntrustView";
                        _neeqEntrustPanel.MenuIdList = "84602,0";
                        _neeqEntrustPanel.Name = "entrustNeeq";
                        _neeqEntrustPanel.ReportCode = "";
                        _neeqEntrustPanel.Size = new System.Drawing.Size(924, 320);
                        _neeqEntrustPanel.StockTypeList = "";
                        _neeqEntrustPanel.Status = "";
                        _neeqEntrustPanel.IsShowPendingField = false;
                        _neeqEntrustPanel.StatusFilter = O.BizControl.NEEQ.EntustStatusFilter.AllStatus;
                        _neeqEntrustPanel.SumMode = EntrustSumMode.ShowAllStatus;
                        _neeqEntrustPanel.TabIndex = 0;
                        tabNeeqEntrust.Controls.Add(_neeqEntrustPanel);
                        // Started only after the panel is in tabNeeqEntrust, so it loads with the
                        // same settings as pnlNeeqPand except that the pending field is hidden.
                        _neeqEntrustPanel.AsynInitAllEntrust();
                    }
                    finally
                    {
                        LockWindowUpdate(IntPtr.Zero);
                    }
                }
            }
            else if (tabcNeeq.SelectedTab.Name == "tabNeeqDeal")
            {
                if (_neeqDealPanel == null)
                {
                    try
                    {
                        LockWindowUpdate(this.Parent.Handle);

                        _neeqDealPanel = new NEEQDealPanel();
                        _neeqDealPanel.Mode = TradeMode.Buy;
                        _neeqDealPanel.IsShowSumPnl = true;
                        _neeqDealPanel.Dock = DockStyle.Fill;
                        _neeqDealPanel.EntrustDirect = "";
                        _neeqDealPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        _neeqDealPanel.InsId = 0;
                        _neeqDealPanel.IsDrawHeaderLine = false;
                        _neeqDealPanel.IsDrawHeaderLine2 = false;
                        _neeqDealPanel.Location = new System.Drawing.Point(0, 0);
                        _neeqDealPanel.Margin = new System.Windows.Forms.Padding(0);
                        _neeqDealPanel.MarketNo = 10;
                        _neeqDealPanel.GridViewName = "NEEQ_DealViewOrderQuery";
                        _neeqDealPanel.MenuIdList = "84602,0";
                        _neeqDealPanel.Name = "dealNeeq";
                        _neeqDealPanel.ReportCode = "";
                        _neeqDealPanel.Size = new System.Drawing.Size(924, 320);
                        _neeqDealPanel.StockTypeList = "";
                        _neeqDealPanel.SumMode = EntrustSumMode.ShowAllStatus;
                        _neeqDealPanel.TabIndex = 0;
                        tabNeeqDeal.Controls.Add(_neeqDealPanel);
                        // Unlike the entrust panel, this one shows its sum panel and uses margin
                        // 0.
                        _neeqDealPanel.AsynInitAllDeal();
                    }
                    finally
                    {
                        LockWindowUpdate(IntPtr.Zero);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads every child grid. The two lazily built panels are skipped while still null.
        /// </summary>
        public void RefreshData()
        {
            pnlNeeqPand.RefreshData();
            if (_neeqEntrustPanel != null)
                _neeqEntrustPanel.RefreshData();
            if (_neeqDealPanel != null)
                _neeqDealPanel.RefreshData();
            neeqPositionView.RefreshData();
            declareQuotationPanel.RefreshData();
        }

        /// <summary>
        /// The attribute puts this method in the HighRectangle auto-run group. OnLoad registers it
        /// with a 5000 period.
        /// </summary>
        [AutoRunGroup(AutoRunGroup.HighRectangle)]
        public void RefreshBar()
        {
            // Passes false to the money bar's own refresh.
            neeqMoneyBar.RefreshBar(false);
        }

        /// <summary>
        /// Disposes the designer container if it was set, then lets the base class dispose the
        /// child controls. A detached declaration page is handled by NEEQView_Disposed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and hooks all child-panel events to the handlers above.
        /// tabcNeeq's SelectedIndexChanged is attached before the tab pages get their names. Layout
        /// is suspended until every control is added, and ResumeLayout(false) then skips an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.slblQuotation = new O.BizControl.BaseControl.OSeparateLabel();
            this.splxNeeq = new O.BizControl.BaseControl.OSplitContainer();
            this.neeqPositionView = new O.BizControl.NEEQ.NEEQPositionPanel();
            this.pnlOrder = new O.BizControl.BaseControl.OPanel();
            this.tabcNeeq = new O.BizControl.BaseControl.OTabControl();
            this.tabNeeqPand = new System.Windows.Forms.TabPage();
            this.pnlNeeqPand = new O.BizControl.NEEQ.NEEQEntrustPanel();
            this.tabNeeqEntrust = new System.Windows.Forms.TabPage();
            this.tabNeeqDeal = new System.Windows.Forms.TabPage();
            this.tabDeclareQuotation = new System.Windows.Forms.TabPage();
            this.declareQuotationPanel = new O.BizControl.NEEQ.DeclareQuotationPanel();
            this.slblOrder = new O.BizControl.BaseControl.OSeparateLabel();
            this.pnlNeeqOrder = new O.BizControl.NEEQ.NEEQOrderPanel();
            this.neeqMoneyBar = new O.BizControl.MoneyBar();
            this.pnlNeeqQuotation = new O.BizControl.NEEQ.NEEQQuotationPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splxNeeq)).BeginInit();
            this.splxNeeq.Panel1.SuspendLayout();
            this.splxNeeq.Panel2.SuspendLayout();
            this.splxNeeq.SuspendLayout();
            this.pnlOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabcNeeq)).BeginInit();
            this.tabcNeeq.SuspendLayout();
            this.tabNeeqPand.SuspendLayout();
            this.tabDeclareQuotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // slblQuotation
            // 
            this.slblQuotation.Dock = DockStyle.Left;
            this.slblQuotation.Location = new System.Drawing.Point(229, 39);
            this.slblQuotation.Name = "slblQuotation";
            this.slblQuotation.SeparateDirection = O.BizControl.BaseControl.SeparateDirection.Vertical;
            this.slblQuotation.Size = new System.Drawing.Size(1, 628);
            this.slblQuotation.TabIndex = 2;
            this.slblQuotation.UseBorderColorStyle = true;
            // 
            // splxNeeq
            // 
            this.splxNeeq._minSize = 0;
            this.splxNeeq.CollapsePanel = HSUCF.Controls.SplitContainer.CollapsePanel.Panel1;
            this.splxNeeq.Cursor = System.Windows.Forms.Cursors.Default;
            this.splxNeeq.Dock = DockStyle.Fill;
            this.splxNeeq.DoubleBuffered = true;
            this.splxNeeq.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splxNeeq.Location = new System.Drawing.Point(229, 39);
            this.splxNeeq.Name = "splxNeeq";
            this.splxNeeq.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splxNeeq.Panel1
            // 
            this.splxNeeq.Panel1.Controls.Add(this.neeqPositionView);
            this.splxNeeq.Panel1MinSize = 40;
            // 
            // splxNeeq.Panel2
            // 
            this.splxNeeq.Panel2.Controls.Add(this.pnlOrder);
            this.splxNeeq.Panel2MinSize = 365;
            this.splxNeeq.percentPanel1 = 0D;
            this.splxNeeq.Size = new System.Drawing.Size(1071, 628);
            this.splxNeeq.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Double;
            this.splxNeeq.SplitterDistance = 262;
            this.splxNeeq.SplitterWidth = 1;
            this.splxNeeq.TabIndex = 4;
            // 
            // neeqPositionView
            // 
            this.neeqPositionView.Dock = DockStyle.Fill;
            this.neeqPositionView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.neeqPositionView.GridHeaderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.neeqPositionView.GridViewName = "Neeq_PositonQueryView";
            this.neeqPositionView.IsDrawHeaderLine = false;
            this.neeqPositionView.IsDrawHeaderLine2 = false;
            this.neeqPositionView.Location = new System.Drawing.Point(0, 0);
            this.neeqPositionView.Margin = new System.Windows.Forms.Padding(0);
            this.neeqPositionView.Name = "neeqPositionView";
            this.neeqPositionView.RefreshInerval = 1000;
            this.neeqPositionView.Size = new System.Drawing.Size(1071, 262);
            this.neeqPositionView.TabIndex = 2;
            this.neeqPositionView.PositionDoubleClick += new NEEQPositionPanel.DoubleClickEventHandler(DoubleClickOfPosition);
            // 
            // pnlOrder
            // 
            this.pnlOrder.Controls.Add(this.tabcNeeq);
            this.pnlOrder.Controls.Add(this.slblOrder);
            this.pnlOrder.Controls.Add(this.pnlNeeqOrder);
            this.pnlOrder.Dock = DockStyle.Fill;
            this.pnlOrder.Location = new System.Drawing.Point(0, 0);
            this.pnlOrder.Name = "pnlOrder";
            this.pnlOrder.Size = new System.Drawing.Size(1071, 365);
            this.pnlOrder.TabIndex = 108;
            // 
            // tabcNeeq
            // 
            this.tabcNeeq.Controls.Add(this.tabNeeqPand);
            this.tabcNeeq.Controls.Add(this.tabNeeqEntrust);
            this.tabcNeeq.Controls.Add(this.tabNeeqDeal);
            this.tabcNeeq.Controls.Add(this.tabDeclareQuotation);
            this.tabcNeeq.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabcNeeq.Dock = DockStyle.Fill;
            this.tabcNeeq.Location = new System.Drawing.Point(571, 0);
            this.tabcNeeq.Margin = new System.Windows.Forms.Padding(0);
            this.tabcNeeq.Name = "tabcNeeq";
            this.tabcNeeq.SelectedIndex = 0;
            this.tabcNeeq.ShowTabPageBorder = true;
            this.tabcNeeq.Size = new System.Drawing.Size(500, 365);
            this.tabcNeeq.TabIndex = 3;
			this.tabcNeeq.SelectedIndexChanged += new EventHandler(tabNeeq_SelectedIndexChanged);
            // 
            // tabNeeqPand
            // 
            this.tabNeeqPand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabNeeqPand.Controls.Add(this.pnlNeeqPand);
            this.tabNeeqPand.Location = new System.Drawing.Point(0, 27);
            this.tabNeeqPand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabNeeqPand.Name = "tabNeeqPand";
            this.tabNeeqPand.Size = new System.Drawing.Size(500, 338);
            this.tabNeeqPand.TabIndex = 6;
            this.tabNeeqPand.Text = "挂牌";
            // 
            // pnlNeeqPand
            // 
            this.pnlNeeqPand.Dock = DockStyle.Fill;
            this.pnlNeeqPand.EntrustDirect = "";
            this.pnlNeeqPand.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNeeqPand.GridViewName = "NEEQ_EntrustPanelView";
            this.pnlNeeqPand.InsId = 0;
            this.pnlNeeqPand.IsDoubleCancelOrder = true;
            this.pnlNeeqPand.IsDrawHeaderLine = false;
            this.pnlNeeqPand.IsDrawHeaderLine2 = false;
            this.pnlNeeqPand.IsShowBeforeCancel = true;
            this.pnlNeeqPand.IsShowInsNo = false;
            this.pnlNeeqPand.IsShowPendingField = true;
            this.pnlNeeqPand.Location = new System.Drawing.Point(0, 0);
            this.pnlNeeqPand.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNeeqPand.MarketNo = 10;
            this.pnlNeeqPand.MenuIdList = "85902,0";
            this.pnlNeeqPand.Mode = O.BizControl.NEEQ.TradeMode.Buy;
            this.pnlNeeqPand.Name = "pnlNeeqPand";
            this.pnlNeeqPand.PriceType = ' ';
            this.pnlNeeqPand.ReportCode = "";
            this.pnlNeeqPand.Size = new System.Drawing.Size(500, 338);
            this.pnlNeeqPand.Status = "";
            this.pnlNeeqPand.StatusFilter = O.BizControl.NEEQ.EntustStatusFilter.AllStatus;
            this.pnlNeeqPand.StockTypeList = "";
            this.pnlNeeqPand.SumMode = O.BizControl.NEEQ.EntrustSumMode.ShowAllStatus;
            this.pnlNeeqPand.TabIndex = 0;
            // 
            // tabNeeqEntrust
            // 
            this.tabNeeqEntrust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabNeeqEntrust.Location = new System.Drawing.Point(0, 27);
            this.tabNeeqEntrust.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tabNeeqEntrust.Name = "tabNeeqEntrust";
            this.tabNeeqEntrust.Size = new System.Drawing.Size(500, 338);
            this.tabNeeqEntrust.TabIndex = 3;
            this.tabNeeqEntrust.Text = "委托";
            // 
            // tabNeeqDeal
            // 
            this.tabNeeqDeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabNeeqDeal.Location = new System.Drawing.Point(0, 27);
            this.tabNeeqDeal.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.tabNeeqDeal.Name = "tabNeeqDeal";
            this.tabNeeqDeal.Size = new System.Drawing.Size(500, 338);
            this.tabNeeqDeal.TabIndex = 4;
            this.tabNeeqDeal.Text = "成交";
            // 
            // tabDeclareQuotation
            // 
            this.tabDeclareQuotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabDeclareQuotation.Controls.Add(this.declareQuotationPanel);
            this.tabDeclareQuotation.Location = new System.Drawing.Point(0, 27);
            this.tabDeclareQuotation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabDeclareQuotation.Name = "tabDeclareQuotation";
            this.tabDeclareQuotation.Size = new System.Drawing.Size(500, 338);
            this.tabDeclareQuotation.TabIndex = 5;
            this.tabDeclareQuotation.Text = "报价";
            // 
            // declareQuotationPanel
            // 
            this.declareQuotationPanel.Direction = 0;
            this.declareQuotationPanel.Dock = DockStyle.Fill;
            this.declareQuotationPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.declareQuotationPanel.GridViewName = "NEEQ_DeclareQuotationView";
            this.declareQuotationPanel.Location = new System.Drawing.Point(0, 0);
            this.declareQuotationPanel.Margin = new System.Windows.Forms.Padding(5);
            this.declareQuotationPanel.Name = "declareQuotationPanel";
            this.declareQuotationPanel.Size = new System.Drawing.Size(500, 338);
            this.declareQuotationPanel.TabIndex = 0;
            // 
            // slblOrder
            // 
            this.slblOrder.Dock = DockStyle.Left;
            this.slblOrder.Location = new System.Drawing.Point(570, 0);
            this.slblOrder.Name = "slblOrder";
            this.slblOrder.SeparateDirection = O.BizControl.BaseControl.SeparateDirection.Vertical;
            this.slblOrder.Size = new System.Drawing.Size(1, 365);
            this.slblOrder.TabIndex = 108;
            this.slblOrder.UseBorderColorStyle = true;
            // 
            // pnlNeeqOrder
            // 
            this.pnlNeeqOrder.Dock = DockStyle.Left;
            this.pnlNeeqOrder.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNeeqOrder.InsId = 0;
            this.pnlNeeqOrder.Location = new System.Drawing.Point(0, 0);
            this.pnlNeeqOrder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNeeqOrder.Name = "pnlNeeqOrder";
            this.pnlNeeqOrder.OrderPlateMode = O.BizControl.NEEQ.TradeMode.Buy;
            this.pnlNeeqOrder.Size = new System.Drawing.Size(570, 365);
            this.pnlNeeqOrder.TabIndex = 1;
            this.pnlNeeqOrder.DirectionChange += new NEEQOrderPanel.DirectionChangeEventHandler(DirectionChange);
            this.pnlNeeqOrder.AssetChange += new NEEQOrderPanel.AssetChangeEventHandler(AssetChange);
            this.pnlNeeqOrder.StockChange += new NEEQOrderPanel.StockChangeEventHandler(StockChange);
            this.pnlNeeqOrder.CanUseChange += new NEEQOrderPanel.CanUseChangedEventHandler(AvailableChange);
            this.pnlNeeqOrder.OrderSuccess += new NEEQOrderPanel.OrderSuccessEventHandle(OrderSuccess);
            this.pnlNeeqOrder.AgreeNoChange += new NEEQOrderPanel.AgreeNoChangeEventHandle(AgreeNoChange);
            // 
            // neeqMoneyBar
            // 
            this.neeqMoneyBar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.neeqMoneyBar.Location = new System.Drawing.Point(0, 0);
            this.neeqMoneyBar.MenuId = 0;
            this.neeqMoneyBar.Name = "neeqMoneyBar";
            this.neeqMoneyBar.Size = new System.Drawing.Size(1300, 39);
            this.neeqMoneyBar.TabIndex = 0;
            // 
            // pnlNeeqQuotation
            // 
            this.pnlNeeqQuotation.AssetInfo = null;
            this.pnlNeeqQuotation.Dock = DockStyle.Left;
            this.pnlNeeqQuotation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.pnlNeeqQuotation.Location = new System.Drawing.Point(0, 39);
            this.pnlNeeqQuotation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNeeqQuotation.MarketNo = 0;
            this.pnlNeeqQuotation.Name = "pnlNeeqQuotation";
            this.pnlNeeqQuotation.Size = new System.Drawing.Size(229, 628);
            this.pnlNeeqQuotation.StockCode = "";
            this.pnlNeeqQuotation.TabIndex = 3;
            this.pnlNeeqQuotation.QuotationPriceClick += new EventHandler<PriceClickEventArgs>(SetPrice);
            this.pnlNeeqQuotation.QuotationNumClick += new EventHandler<NumClickEventArgs>(SetNum);
            // 
            // NEEQView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.slblQuotation);
            this.Controls.Add(this.splxNeeq);
            this.Controls.Add(this.pnlNeeqQuotation);
            this.Controls.Add(this.neeqMoneyBar);
            this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "NEEQView";
            this.Size = new System.Drawing.Size(1300, 667);
            this.splxNeeq.Panel1.ResumeLayout(false);
            this.splxNeeq.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splxNeeq)).EndInit();
            this.splxNeeq.ResumeLayout(false);
            this.pnlOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabcNeeq)).EndInit();
            this.tabcNeeq.ResumeLayout(false);
            this.tabNeeqPand.ResumeLayout(false);
            this.tabDeclareQuotation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-held child controls. The entrust and deal panels are the fields near the tab
        /// handler, not these.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private O.BizControl.MoneyBar neeqMoneyBar;
        private O.BizControl.NEEQ.NEEQPositionPanel neeqPositionView;
        private O.BizControl.NEEQ.NEEQQuotationPanel pnlNeeqQuotation;
        private O.BizControl.BaseControl.OSeparateLabel slblQuotation;
        private O.BizControl.BaseControl.OPanel pnlOrder;
        private O.BizControl.BaseControl.OTabControl tabcNeeq;
        private System.Windows.Forms.TabPage tabNeeqEntrust;
        private System.Windows.Forms.TabPage tabNeeqDeal;
        private O.BizControl.BaseControl.OSeparateLabel slblOrder;
        private System.Windows.Forms.TabPage tabDeclareQuotation;
        private O.BizControl.NEEQ.DeclareQuotationPanel declareQuotationPanel;
        private System.Windows.Forms.TabPage tabNeeqPand;
        private O.BizControl.NEEQ.NEEQEntrustPanel pnlNeeqPand;
        private O.BizControl.NEEQ.NEEQOrderPanel pnlNeeqOrder;
        private O.BizControl.BaseControl.OSplitContainer splxNeeq;

    }
}
