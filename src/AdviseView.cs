/*
 * Builds an advise-mode NEEQ trading screen by tying an order panel, quotation panel, position
 * panel, advise list and money bar to one shared NEEQFundInfo, and passing the order panel's
 * events on to the other panels. OnLoad runs init only outside design mode. init binds the fund
 * info, subscribes the advise handlers, starts a timed money-bar refresh and detaches the
 * declare-quotation tab. The pending, entrust and deal panels are built only when their tab is
 * first selected, so every refresh path checks them for null. A stock change shows or hides the
 * declare-quotation tab by the stock's transfer mode, and advise cancellation goes through
 * AdviseService into a result dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using O.BizControl.NEEQ;
using O.EquityCommon;
using O.Common.GlobalContext;
using O.BizCommon.EquityCache;
using O.BizCommon.Cache;
using O.Common.Thread;
using O.Common.Public;
using System.Drawing;
using O.BizControl.BaseControl;
using DevExpress.XtraGrid.Views.Base;

namespace O.Menu.Trade.NEEQ
{
	[ToolboxItem(true)]
	public class AdviseView : O.BizControl.BaseControl.OUserControl
    {
		#region 常量
		/// <summary>
		/// Tab index selected after the declare-quotation tab is re-added. Add appends it after
		/// advice, pending, entrust and deal (0 to 3), so it lands at 4.
		/// </summary>
		private const int CNS_PAGEINDEX = 4;
		/// <summary>
		/// Index of the advice tab, the first page added in InitializeComponent.
		/// </summary>
		private const int CNS_DEFAULTINDEX = 0;
		#endregion

		#region 字段
		/// <summary>
		/// Created before InitializeComponent and bound to several panels in init. AssetChange and
		/// init change its AssetNo, and every Refresh call reloads it for that asset.
		/// </summary>
		private NEEQFundInfo _neeqFundInfo;
		/// <summary>
		/// Stays null until the pending tab is first selected; OrderSuccess and RefreshData skip it
		/// until then.
		/// </summary>
		private NEEQEntrustPanel _pendingPanel;
		private NEEQEntrustPanel _entrustPanel;
		private NEEQDealPanel _dealPanel;
		/// <summary>
		/// Created only in init, so advise cancellation works only after the control has loaded
		/// outside design mode.
		/// </summary>
		private AdviseService _service;
        #endregion

		#region 控件
		private System.ComponentModel.IContainer components = null;
		private O.BizControl.MoneyBar neeqMoneyBar;
		private O.BizControl.NEEQ.NEEQPositionPanel positionPanel;
		private O.BizControl.NEEQ.NEEQQuotationPanel quotationPanel;
		private O.BizControl.BaseControl.OSeparateLabel slblQuotation;
		private O.BizControl.BaseControl.OPanel pnlOrder;
		private O.BizControl.BaseControl.OTabControl tabcNeeq;
		private System.Windows.Forms.TabPage tabPageEntrust;
		private System.Windows.Forms.TabPage tabPageDeal;
		private O.BizControl.BaseControl.OSeparateLabel slblOrder;
		private System.Windows.Forms.TabPage tabDeclareQuotation;
		private O.BizControl.NEEQ.DeclareQuotationPanel declareQuotationPanel;
		private System.Windows.Forms.TabPage tabPagePending;
		private O.BizControl.NEEQ.NEEQOrderPanel pnlNeeqOrder;
		private O.BizControl.BaseControl.OSplitContainer splxNeeq;
		private System.Windows.Forms.TabPage tabPageAdvice;
		private O.EquityCommon.SingleAdvisePanel advisePanel;
		#endregion

		#region 构造函数
		public AdviseView()
		{
			_neeqFundInfo = new NEEQFundInfo();
			InitializeComponent();
		}
		/// <summary>
		/// Win32 call that stops repainting of one window; passing IntPtr.Zero lifts the lock.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern bool LockWindowUpdate(System.IntPtr hWndLock);
		#endregion

		#region 事件处理

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// In the designer init is skipped, so no service is created and no handlers or
			// auto-run are registered.
			if (FormHelper.IsDesignMode())
			{
				return;
			}
			init();
		}

		private void init()
		{
			_service = new AdviseService();

			neeqMoneyBar.DataSource = _neeqFundInfo;
			quotationPanel.AssetInfo = _neeqFundInfo;
			pnlNeeqOrder.AssetInfo = _neeqFundInfo;
			// When the order panel already has a request, the fund info takes its asset so the
			// money bar and order panel start on the same asset.
			if (pnlNeeqOrder.StockNeeqReq != null)
			{
				_neeqFundInfo.AssetNo = pnlNeeqOrder.StockNeeqReq.AssetNo;
				_neeqFundInfo.Refresh();
			}

			// The declare-quotation tab can be detached from the tab control, and then it is not
			// disposed with it; this handler covers that case.
			this.Disposed += new EventHandler(disposed);

			declareQuotationPanel.QuotationDoubleClick += new DeclareQuotationPanel.DoubleClickEventHandle(pnlNeeqOrder.ClickQuotationSetOrderPnl);

			positionPanel.RefreshData();
			advisePanel.RefreshData();

			advisePanel.AdviseCancel += new Action<List<SingleAdviseViewModel>>(advisePanel_AdviseCancel);
			advisePanel.CustomRefreshFromServer += new Action<AsyncContext>(advisePanel_CustomRefreshFromServer);

			// Refreshes the money bar every 5 * 1000 ms, that is 5 seconds.
			RegisterVisibleAutoRunHandler(RefreshBar, 5 * 1000,true);

			// The declare-quotation tab starts hidden and comes back only when StockChange sees
			// transfer mode 'T'.
			if (this.tabcNeeq.TabPages.ContainsKey(this.tabDeclareQuotation.Name))
			{
				this.tabcNeeq.TabPages.RemoveByKey(this.tabDeclareQuotation.Name);
			}
		}
		private void disposed(object sender, EventArgs e)
		{
			// When the tab is still attached, the tab control disposes it as a child, so only a
			// detached, undisposed tab is disposed here.
			if (!this.tabcNeeq.TabPages.ContainsKey(this.tabDeclareQuotation.Name) && tabDeclareQuotation != null && !tabDeclareQuotation.IsDisposed)
			{
				tabDeclareQuotation.Dispose();
			}

		}
		private void AssetChange(object sender, O.BizControl.NEEQ.AssetEventArgs args)
		{
			_neeqFundInfo.AssetNo = args.AssetNo;
			_neeqFundInfo.Refresh();
			this.positionPanel.AssetChanged(sender, args);
		}
		private void StockChange(object sender, O.BizCommon.Cache.IStockCache args)
		{
			if (args == null) return;

			// Looks up the NEEQ stock record in the client cache by report code and market number
			// to read its transfer mode.
			INeeqStockCache stock = GContext.Get<IClientCacheReader>().NeeqStock.GetPK(args.ReportCode, args.MarketNo);
			quotationPanel.BeginSubscribe(args.ReportCode, args.MarketNo);
			//生成【报价揭示模块】
			if (stock.TransferMode == 'T')
			{
				declareQuotationPanel.StockChange(args.ReportCode, args.MarketNo);
				if (!this.tabcNeeq.TabPages.ContainsKey(this.tabDeclareQuotation.Name))
				{
					this.tabcNeeq.TabPages.Add(this.tabDeclareQuotation);
				}
			
				// Switches to the declare-quotation tab, which is at index 4 once appended.
				this.tabcNeeq.SelectedIndex = CNS_PAGEINDEX;
			}
			else if (stock.TransferMode == 'M')
			{
				if (this.tabcNeeq.TabPages.ContainsKey(this.tabDeclareQuotation.Name))
				{
					this.tabcNeeq.TabPages.Remove(this.tabDeclareQuotation);
				}
				// Removes the declare-quotation tab and goes back to the advice tab. Transfer
				// modes other than 'T' and 'M' leave the tabs as they are.
				this.tabcNeeq.SelectedIndex = CNS_DEFAULTINDEX;
			}

			// Runs for every non-null stock change, after any tab switch.
			pnlNeeqOrder.AfterSetDelareFocus();
		}
		private void Quotation_NumClick(object sender, NumClickEventArgs args)
		{
			if (args == null) return;
			this.pnlNeeqOrder.ClickQuotationNum(sender, Convert.ToInt64(args.Number));
		}
		private void Quotation_PriceClick(object sender, PriceClickEventArgs args)
		{
			if (args == null) return;
			this.pnlNeeqOrder.ClickQuotationSetPrice(sender, args);
		}
		private void Position_DoubleClick(object sender, ISpotPositionCache args)
		{
			if (args == null) return;
			this.pnlNeeqOrder.PositionDoubleClick(sender, args);
		}
		private void AvailableChange(object sender, CanUseEventArgs args)
		{
			if (args == null) return;
			quotationPanel.ShowCanUse(args.CanUseInfos);
		}
		private void DirectionChange(object sender, O.BizControl.NEEQ.DirectionChangeEventArgs args)
		{
			if (args == null) return;
			declareQuotationPanel.DirectionChange(sender, args);
		}
		/// <summary>
		/// Only the code '1' triggers a refresh. The fund info and positions are always refreshed;
		/// the pending and entrust lists only if already built.
		/// </summary>
		private void OrderSuccess(object sender, char args)
		{
			if (args == '1')
			{
				_neeqFundInfo.Refresh();
				this.positionPanel.RefreshViewNow();
				if (_pendingPanel != null)
				{
					_pendingPanel.RefreshView();
				}
				if (_entrustPanel != null)
				{
					_entrustPanel.RefreshView();
				}
			}
		}
		private void AgreeNoChange(object sender, O.BizControl.NEEQ.AgreeNoChangeEventArgs args)
		{
			if (args == null) return;
			declareQuotationPanel.AgreeNoChange(args.AgreeNo);
		}

		void advisePanel_AdviseCancel(List<SingleAdviseViewModel> adviseList)
		{
			// Cancels the selected advises through the service, then reports the per-advise
			// results.
			List<RetAdvCancel> rc = _service.AdviseCancel(adviseList);
			DialogAdviseRet(adviseList, rc);
		}

		private void DialogAdviseRet(List<SingleAdviseViewModel> adviseList, List<RetAdvCancel> rc)
		{
			// An empty result list shows nothing.
			if (rc.Count > 0)
			{
				// If the first result's message contains the cancel-error resource text, only that
				// message is shown as a tip, and no other result is reported.
				if (rc[0].ErrorMsg.Contains(O.Menu.Trade.NEEQ.Properties.Resources.CancelAdviseErr))
				{
					OMsgBoxUtility.ShowTips(this.FindForm(), rc[0].ErrorMsg);
					return;
				}

				List<SingleAdviseRetCancel> result = new List<SingleAdviseRetCancel>();
				foreach (var viewModel in adviseList)
				{
					// Pairs each selected advise with its result by advise id. Advises with no
					// matching result are left out of the dialog.
					RetAdvCancel ret = rc.Find(x => x.AdviceId == viewModel.AdviseStockCache.AdviseId);
					if (ret != null)
					{
						SingleAdviseRetCancel item = new SingleAdviseRetCancel();
						item.ErrorInfo = ret.ErrorMsg;
						item.ErrorNo = ret.ErrorNo;
						item.Id = viewModel.AdviseId;

						item.ReportCode = viewModel.ReportCode;
						item.StockName = viewModel.StockName;
						item.EntrustDirection = viewModel.Direction;
						item.AdviseAmount = viewModel.AdviseAmount;
						item.AdvisePrice = viewModel.AdvisePrice;

						item.FundId = viewModel.AdviseStockCache.FundId;
						item.AssetId = viewModel.AdviseStockCache.AssetId;
						item.ComboId = viewModel.AdviseStockCache.CombiId;
						result.Add(item);
					}
				}
				EntrustOrInsResult<SingleAdviseRetCancel> advView = new EntrustOrInsResult<SingleAdviseRetCancel>(result, "撤销成功", false);
				advView.Active = "取消";
				advView.Noun = "撤销";
				advView.Unit = "条申请";

				advView.GridCustomDisplayTextEvent += new Action<object, CustomColumnDisplayTextEventArgs>(gvResult_CustomColumnDisplayText);
				// Shown modally; the dialog is disposed once it closes.
				advView.ShowDialog(this.FindForm());
				advView.Dispose();
			}
		}

		private void gvResult_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Only the AdviseCount column is reformatted; the value just gets a percent sign, so
			// 25 shows as "25%" without scaling.
			if (e.Column.FieldName == "AdviseCount")
			{
				e.DisplayText = string.Format("{0}%", Convert.ToDouble(e.Value));
			}
		}

		void advisePanel_CustomRefreshFromServer(AsyncContext context)
		{
			// NeedStop is checked before each of the three cache reloads (advise, advise stock,
			// NEEQ entrust), so a stop request halts between steps.
			if (context.NeedStop) return;
			GContext.Get<IClientCacheReader>().Advise.RefreshFromServer();
			if (context.NeedStop) return;
			GContext.Get<IClientCacheReader>().AdviseStock.RefreshFromServer();
			if (context.NeedStop) return;
			GContext.Get<IClientCacheReader>().NeeqEntrust.RefreshFromServer();
		}

		private void tabNeeq_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tabs are matched by their designer Name strings, so renaming a tab page breaks this
			// dispatch.
			if (tabcNeeq.SelectedTab.Name == "tabPagePending")
			{
				if (_pendingPanel == null)
				{
					try
					{
						// Freezes the parent's painting while the panel is built; the finally
						// block releases it even if construction throws.
						LockWindowUpdate(this.Parent.Handle);
						_pendingPanel = new NEEQEntrustPanel();
						_pendingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
						_pendingPanel.EntrustDirect = "";
						_pendingPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
						_pendingPanel.GridViewName = "gvEntrust";
						_pendingPanel.InsId = 0;
						_pendingPanel.IsDoubleCancelOrder = true;
						_pendingPanel.IsDrawHeaderLine = false;
						_pendingPanel.IsDrawHeaderLine2 = false;
						_pendingPanel.IsShowBeforeCancel = true;
						_pendingPanel.IsShowInsNo = false;
						_pendingPanel.IsShowPendingField = true;
						_pendingPanel.Margin = new System.Windows.Forms.Padding(0);
						_pendingPanel.MarketNo = 10;
						_pendingPanel.MenuIdList = "";
						_pendingPanel.Mode = O.BizControl.NEEQ.TradeMode.Advise;
						_pendingPanel.Name = "_pendingPanel";
						_pendingPanel.PriceType = ' ';
						_pendingPanel.ReportCode = "";
						_pendingPanel.Status = "";
						_pendingPanel.StatusFilter = O.BizControl.NEEQ.EntustStatusFilter.All;
						_pendingPanel.StockTypeList = "";
						_pendingPanel.SumMode = O.BizControl.NEEQ.EntrustSumMode.base_stock;

						this.tabPagePending.Controls.Add(_pendingPanel);
						// Starts loading entrusts only after the panel is on its page.
						_pendingPanel.AsynInitAllEntrust();
					}
					finally
					{
						LockWindowUpdate(System.IntPtr.Zero);
					}
				}
			}
			else if (tabcNeeq.SelectedTab.Name == "tabPageEntrust")
			{
				if (_entrustPanel == null)
				{
					try
					{
						LockWindowUpdate(this.Parent.Handle);
						// Set up like the pending panel but with the gvEntrustAll grid, without
						// the pending field and with its sum panel hidden.
						_entrustPanel = new NEEQEntrustPanel();
						_entrustPanel.Dock = System.Windows.Forms.DockStyle.Fill;
						_entrustPanel.EntrustDirect = "";
						_entrustPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
						_entrustPanel.GridViewName = "gvEntrustAll";
						_entrustPanel.InsId = 0;
						_entrustPanel.IsDoubleCancelOrder = true;
						_entrustPanel.IsDrawHeaderLine = false;
						_entrustPanel.IsDrawHeaderLine2 = false;
						_entrustPanel.IsShowBeforeCancel = true;
						_entrustPanel.IsShowInsNo = false;
						_entrustPanel.IsShowPendingField = false;
						_entrustPanel.IsShowSumPnl = false;
						_entrustPanel.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
						_entrustPanel.MarketNo = 10;
						_entrustPanel.MenuIdList = "";
						_entrustPanel.Mode = O.BizControl.NEEQ.TradeMode.Advise;
						_entrustPanel.Name = "_entrustPanel";
						_entrustPanel.ReportCode = "";
						_entrustPanel.Status = "";
						_entrustPanel.StatusFilter = O.BizControl.NEEQ.EntustStatusFilter.All;
						_entrustPanel.StockTypeList = "";
						_entrustPanel.SumMode = O.BizControl.NEEQ.EntrustSumMode.base_stock;
						_entrustPanel.TabIndex = 0;

						this.tabPageEntrust.Controls.Add(_entrustPanel);
						_entrustPanel.AsynInitAllEntrust();
					}
					finally
					{
						LockWindowUpdate(System.IntPtr.Zero);
					}
				}
			}
			else if (tabcNeeq.SelectedTab.Name == "tabPageDeal")
			{
				if (_dealPanel == null)
				{
					try
					{
						LockWindowUpdate(this.Parent.Handle);
						// Deal list for the deal tab, loaded through AsynInitAllDeal instead of
						// the entrust loader.
						_dealPanel = new NEEQDealPanel();
						_dealPanel.Mode = O.BizControl.NEEQ.TradeMode.Advise;
						_dealPanel.Dock = System.Windows.Forms.DockStyle.Fill;
						_dealPanel.EntrustDirect = "";
						_dealPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
						_dealPanel.GridViewName = "gvBusiness";
						_dealPanel.InsId = 0;
						_dealPanel.IsDrawHeaderLine = false;
						_dealPanel.IsDrawHeaderLine2 = false;
						_dealPanel.IsShowSumPnl = true;
						_dealPanel.Margin = new System.Windows.Forms.Padding(0);
						_dealPanel.MarketNo = 10;
						_dealPanel.MenuIdList = "";
						_dealPanel.Name = "_dealPanel";
						_dealPanel.ReportCode = "";
						_dealPanel.StockTypeList = "";
						_dealPanel.SumMode = O.BizControl.NEEQ.EntrustSumMode.base_stock;
						_dealPanel.TabIndex = 0;
						this.tabPageDeal.Controls.Add(_dealPanel);
						_dealPanel.AsynInitAllDeal();
					}
					finally
					{
						LockWindowUpdate(System.IntPtr.Zero);
					}
				}
			}
		}

		/// <summary>
		/// Public refresh of every panel; the lazily built ones are refreshed only if they exist.
		/// </summary>
		public void RefreshData()
		{
			positionPanel.RefreshData();
			advisePanel.RefreshData();
			declareQuotationPanel.RefreshData();
			if (_pendingPanel != null)
			{
				_pendingPanel.RefreshData();
			}
			if (_entrustPanel != null)
			{
				_entrustPanel.RefreshData();
			}
			if (_dealPanel != null)
			{
				_dealPanel.RefreshData();
			}
		}

		/// <summary>
		/// Registered in init as the timed task; the attribute puts it in the Fund auto-run group.
		/// </summary>
		[AutoRunGroup(AutoRunGroup.Fund)]
		private void RefreshBar()
		{
			this.neeqMoneyBar.RefreshBar(false);
		}
        #endregion

		#region 组件设计器生成的代码

		/// <summary>
		/// Disposes the designer's components container before the base control cleanup.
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
		/// Designer layout, called from the constructor, so every control exists before init runs.
		/// Tab pages are added in the order advice, pending, entrust, deal, declare-quotation,
		/// which the index constants rely on. The order panel's direction, asset, stock,
		/// available-amount, order-success and agreement-number events are wired here to this
		/// control's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.slblQuotation = new O.BizControl.BaseControl.OSeparateLabel();
			this.splxNeeq = new O.BizControl.BaseControl.OSplitContainer();
			this.positionPanel = new O.BizControl.NEEQ.NEEQPositionPanel();
			this.pnlOrder = new O.BizControl.BaseControl.OPanel();
			this.tabcNeeq = new O.BizControl.BaseControl.OTabControl();
			this.tabPageAdvice = new System.Windows.Forms.TabPage();
			this.advisePanel = new O.EquityCommon.SingleAdvisePanel();
			this.tabPagePending = new System.Windows.Forms.TabPage();
			this.tabPageEntrust = new System.Windows.Forms.TabPage();
			this.tabPageDeal = new System.Windows.Forms.TabPage();
			this.tabDeclareQuotation = new System.Windows.Forms.TabPage();
			this.declareQuotationPanel = new O.BizControl.NEEQ.DeclareQuotationPanel();
			this.slblOrder = new O.BizControl.BaseControl.OSeparateLabel();
			this.pnlNeeqOrder = new O.BizControl.NEEQ.NEEQOrderPanel();
			this.quotationPanel = new O.BizControl.NEEQ.NEEQQuotationPanel();
			this.neeqMoneyBar = new O.BizControl.MoneyBar();
			((System.ComponentModel.ISupportInitialize)(this.splxNeeq)).BeginInit();
			this.splxNeeq.Panel1.SuspendLayout();
			this.splxNeeq.Panel2.SuspendLayout();
			this.splxNeeq.SuspendLayout();
			this.pnlOrder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabcNeeq)).BeginInit();
			this.tabcNeeq.SuspendLayout();
			this.tabPageAdvice.SuspendLayout();
			this.tabDeclareQuotation.SuspendLayout();
			this.SuspendLayout();
			// 
			// slblQuotation
			// 
			this.slblQuotation.Dock = System.Windows.Forms.DockStyle.Left;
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
			this.splxNeeq.CollapsePanel = HSUCF.Controls.SplitContainer.CollapsePanel.None;
			this.splxNeeq.Cursor = System.Windows.Forms.Cursors.Default;
			this.splxNeeq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splxNeeq.DoubleBuffered = true;
			this.splxNeeq.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splxNeeq.Location = new System.Drawing.Point(229, 39);
			this.splxNeeq.Name = "splxNeeq";
			this.splxNeeq.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splxNeeq.Panel1.Controls.Add(this.positionPanel);
			this.splxNeeq.Panel1MinSize = 40;
			this.splxNeeq.Panel2.Controls.Add(this.pnlOrder);
			this.splxNeeq.Panel2MinSize = 365;
			this.splxNeeq.percentPanel1 = 0D;
			this.splxNeeq.Size = new System.Drawing.Size(1071, 628);
			this.splxNeeq.SpliterPanelState = HSUCF.Controls.SplitContainer.hsSpliterPanelState.Expanded;
			this.splxNeeq.SplitterDistance = 262;
			this.splxNeeq.SplitterWidth = 1;
			this.splxNeeq.TabIndex = 4;
			// 
			// positionPanel
			// 
			this.positionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.positionPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.positionPanel.GridHeaderLineColor = System.Drawing.Color.FromArgb(68, 68, 68);
			this.positionPanel.GridViewName = "gvPosition";
			this.positionPanel.IsDrawHeaderLine = false;
			this.positionPanel.IsDrawHeaderLine2 = false;
			this.positionPanel.Location = new System.Drawing.Point(0, 0);
			this.positionPanel.Margin = new System.Windows.Forms.Padding(0);
			this.positionPanel.Name = "positionPanel";
			this.positionPanel.RefreshInerval = 1000;
			this.positionPanel.Size = new System.Drawing.Size(1071, 262);
			this.positionPanel.TabIndex = 2;
			this.positionPanel.PositionDoubleClick += new O.BizControl.NEEQ.NEEQPositionPanel.DoubleClickEventHandler(this.Position_DoubleClick);
			// 
			// pnlOrder
			// 
			this.pnlOrder.Controls.Add(this.tabcNeeq);
			this.pnlOrder.Controls.Add(this.slblOrder);
			this.pnlOrder.Controls.Add(this.pnlNeeqOrder);
			this.pnlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlOrder.Location = new System.Drawing.Point(0, 0);
			this.pnlOrder.Name = "pnlOrder";
			this.pnlOrder.Size = new System.Drawing.Size(1071, 365);
			this.pnlOrder.TabIndex = 108;
			// 
			// tabcNeeq
			// 
			this.tabcNeeq.Controls.Add(this.tabPageAdvice);
			this.tabcNeeq.Controls.Add(this.tabPagePending);
			this.tabcNeeq.Controls.Add(this.tabPageEntrust);
			this.tabcNeeq.Controls.Add(this.tabPageDeal);
			this.tabcNeeq.Controls.Add(this.tabDeclareQuotation);
			this.tabcNeeq.Cursor = System.Windows.Forms.Cursors.Default;
			this.tabcNeeq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabcNeeq.Location = new System.Drawing.Point(571, 0);
			this.tabcNeeq.Margin = new System.Windows.Forms.Padding(0);
			this.tabcNeeq.Name = "tabcNeeq";
			this.tabcNeeq.SelectedIndex = 0;
			this.tabcNeeq.ShowTabPageBorder = true;
			this.tabcNeeq.Size = new System.Drawing.Size(500, 365);
			this.tabcNeeq.TabIndex = 3;
			this.tabcNeeq.SelectedIndexChanged += new System.EventHandler(this.tabNeeq_SelectedIndexChanged);
			// 
			// tabPageAdvice
			// 
			this.tabPageAdvice.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.tabPageAdvice.Controls.Add(this.advisePanel);
			this.tabPageAdvice.Location = new System.Drawing.Point(0, 27);
			this.tabPageAdvice.Name = "tabPageAdvice";
			this.tabPageAdvice.Size = new System.Drawing.Size(500, 338);
			this.tabPageAdvice.TabIndex = 7;
			this.tabPageAdvice.Text = "建议";
			// 
			// advisePanel
			// 
			this.advisePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advisePanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.advisePanel.LocalSortFunc = null;
			this.advisePanel.Location = new System.Drawing.Point(0, 0);
			this.advisePanel.Name = "advisePanel";
			this.advisePanel.PricePrecision = 2;
			this.advisePanel.RefreshInerval = 1000;
			this.advisePanel.Size = new System.Drawing.Size(500, 338);
			this.advisePanel.StrategyVisible = false;
			this.advisePanel.TabIndex = 0;
			this.advisePanel.TradeFormType = "";
			// 
			// tabPagePending
			// 
			this.tabPagePending.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.tabPagePending.Location = new System.Drawing.Point(0, 27);
			this.tabPagePending.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabPagePending.Name = "tabPagePending";
			this.tabPagePending.Size = new System.Drawing.Size(500, 338);
			this.tabPagePending.TabIndex = 6;
			this.tabPagePending.Text = "可撤";
			// 
			// tabPageEntrust
			// 
			this.tabPageEntrust.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.tabPageEntrust.Location = new System.Drawing.Point(0, 27);
			this.tabPageEntrust.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.tabPageEntrust.Name = "tabPageEntrust";
			this.tabPageEntrust.Size = new System.Drawing.Size(500, 338);
			this.tabPageEntrust.TabIndex = 3;
			this.tabPageEntrust.Text = "委托";
			// 
			// tabPageDeal
			// 
			this.tabPageDeal.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.tabPageDeal.Location = new System.Drawing.Point(0, 27);
			this.tabPageDeal.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.tabPageDeal.Name = "tabPageDeal";
			this.tabPageDeal.Size = new System.Drawing.Size(500, 338);
			this.tabPageDeal.TabIndex = 4;
			this.tabPageDeal.Text = "成交";
			// 
			// tabDeclareQuotation
			// 
			this.tabDeclareQuotation.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
			this.tabDeclareQuotation.Controls.Add(this.declareQuotationPanel);
			this.tabDeclareQuotation.Location = new System.Drawing.Point(0, 27);
			this.tabDeclareQuotation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tabDeclareQuotation.Name = "tabDeclareQuotation";
			this.tabDeclareQuotation.Size = new System.Drawing.Size(500, 338);
			this.tabDeclareQuotation.TabIndex = 5;
			this.tabDeclareQuotation.Text = "报价揭示";
			// 
			// declareQuotationPanel
			// 
			this.declareQuotationPanel.Direction = 0;
			this.declareQuotationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.declareQuotationPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.declareQuotationPanel.GridViewName = "gvDeclareQuotation";
			this.declareQuotationPanel.Location = new System.Drawing.Point(0, 0);
			this.declareQuotationPanel.Margin = new System.Windows.Forms.Padding(5);
			this.declareQuotationPanel.Name = "declareQuotationPanel";
			this.declareQuotationPanel.Size = new System.Drawing.Size(500, 338);
			this.declareQuotationPanel.TabIndex = 0;
			// 
			// slblOrder
			// 
			this.slblOrder.Dock = System.Windows.Forms.DockStyle.Left;
			this.slblOrder.Location = new System.Drawing.Point(570, 0);
			this.slblOrder.Name = "slblOrder";
			this.slblOrder.SeparateDirection = O.BizControl.BaseControl.SeparateDirection.Vertical;
			this.slblOrder.Size = new System.Drawing.Size(1, 365);
			this.slblOrder.TabIndex = 108;
			this.slblOrder.UseBorderColorStyle = true;
			// 
			// pnlNeeqOrder
			// 
			this.pnlNeeqOrder.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlNeeqOrder.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.pnlNeeqOrder.InsId = 0;
			this.pnlNeeqOrder.Location = new System.Drawing.Point(0, 0);
			this.pnlNeeqOrder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlNeeqOrder.Name = "pnlNeeqOrder";
			this.pnlNeeqOrder.OrderPlateMode = O.BizControl.NEEQ.TradeMode.Advise;
			this.pnlNeeqOrder.Size = new System.Drawing.Size(570, 365);
			this.pnlNeeqOrder.TabIndex = 1;
			this.pnlNeeqOrder.DirectionChange += new O.BizControl.NEEQ.NEEQOrderPanel.DirectionChangeEventHandler(this.DirectionChange);
			this.pnlNeeqOrder.AssetChange += new O.BizControl.NEEQ.NEEQOrderPanel.AssetChangeEventHandler(this.AssetChange);
			this.pnlNeeqOrder.StockChange += new O.BizControl.NEEQ.NEEQOrderPanel.StockChangeEventHandler(this.StockChange);
			this.pnlNeeqOrder.CanUseChange += new O.BizControl.NEEQ.NEEQOrderPanel.CanUseChangedEventHandler(this.AvailableChange);
			this.pnlNeeqOrder.OrderSuccess += new O.BizControl.NEEQ.NEEQOrderPanel.OrderSuccessEventHandle(this.OrderSuccess);
			this.pnlNeeqOrder.AgreeNoChange += new O.BizControl.NEEQ.NEEQOrderPanel.AgreeNoChangeEventHandle(this.AgreeNoChange);
			// 
			// quotationPanel
			// 
			this.quotationPanel.AssetInfo = null;
			this.quotationPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.quotationPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.quotationPanel.Location = new System.Drawing.Point(0, 39);
			this.quotationPanel.Margin = new System.Windows.Forms.Padding(0);
			this.quotationPanel.MarketNo = 0;
			this.quotationPanel.Name = "quotationPanel";
			this.quotationPanel.Size = new System.Drawing.Size(229, 628);
			this.quotationPanel.StockCode = "";
			this.quotationPanel.TabIndex = 3;
			this.quotationPanel.QuotationPriceClick += new System.EventHandler<O.BizControl.NEEQ.PriceClickEventArgs>(this.Quotation_PriceClick);
			this.quotationPanel.QuotationNumClick += new System.EventHandler<O.BizControl.NEEQ.NumClickEventArgs>(this.Quotation_NumClick);
			// 
			// neeqMoneyBar
			// 
			this.neeqMoneyBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.neeqMoneyBar.Location = new System.Drawing.Point(0, 0);
			this.neeqMoneyBar.MenuId = 0;
			this.neeqMoneyBar.Name = "neeqMoneyBar";
			this.neeqMoneyBar.Size = new System.Drawing.Size(1300, 39);
			this.neeqMoneyBar.TabIndex = 0;
			// 
			// AdviseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.slblQuotation);
			this.Controls.Add(this.splxNeeq);
			this.Controls.Add(this.quotationPanel);
			this.Controls.Add(this.neeqMoneyBar);
			this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "AdviseView";
			this.Size = new System.Drawing.Size(1300, 667);
			this.splxNeeq.Panel1.ResumeLayout(false);
			this.splxNeeq.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splxNeeq)).EndInit();
			this.splxNeeq.ResumeLayout(false);
			this.pnlOrder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabcNeeq)).EndInit();
			this.tabcNeeq.ResumeLayout(false);
			this.tabPageAdvice.ResumeLayout(false);
			this.tabDeclareQuotation.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
    }
}
