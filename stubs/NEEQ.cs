// Stand-in for the client's NEEQ business controls (O.BizControl.NEEQ) and its money bar, written from
// this project's callers: plain WinForms inputs and grids that read and trade through the back office
// replacement (BackOffice.cs) and the client caches.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using O.BizCommon.Cache;
using O.BizCommon.EquityCache;
using O.BizControl.NEEQ;
using O.Common.GlobalContext;
using Stubs;

namespace O.BizControl
{
    /// <summary>Shows the balance and available cash of its data source's asset.</summary>
    public class MoneyBar : UserControl
    {
        public readonly Label Figures = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public MoneyBar()
        {
            Dock = DockStyle.Top;
            Controls.Add(Figures);
        }

        public NEEQFundInfo DataSource { get; set; }
        public int MenuId { get; set; }

        public void RefreshBar(bool reserved)
        {
            Figures.Text = DataSource == null || DataSource.AssetNo == 0 ? "" :
                string.Format("资产单元 {0}  余额 {1:N2}  可用 {2:N2}", DataSource.AssetNo, DataSource.Balance, DataSource.Available);
        }
    }
}

namespace O.BizControl.NEEQ
{
    public enum TradeMode { Buy, Advise }

    public enum EntustStatusFilter { AllStatus, All }

    public enum EntrustSumMode { ShowAllStatus, base_stock }

    public class AssetEventArgs : EventArgs
    {
        public int AssetNo { get; set; }
    }

    /// <summary>Direction 1 buys, 2 sells.</summary>
    public class DirectionChangeEventArgs : EventArgs
    {
        public int Direction { get; set; }
    }

    public class AgreeNoChangeEventArgs : EventArgs
    {
        public string AgreeNo { get; set; }
    }

    public class CanUseEventArgs : EventArgs
    {
        public string CanUseInfos { get; set; }
    }

    public class PriceClickEventArgs : EventArgs
    {
        public decimal Price { get; set; }
    }

    public class NumClickEventArgs : EventArgs
    {
        public decimal Number { get; set; }
    }

    /// <summary>An asset's balance and available cash, as the back office last gave them.</summary>
    public class NEEQFundInfo
    {
        public int AssetNo { get; set; }
        public decimal Balance { get; private set; }
        public decimal Available { get; private set; }

        public void Refresh()
        {
            Asset asset = BackOffice.Current.Assets.Find(a => a.AssetNo == AssetNo) ?? new Asset();
            Balance = asset.Cash;
            Available = asset.Available;
        }
    }

    /// <summary>The order panel's last asset and stock, kept in a file between runs.</summary>
    public class NEEQLastRecord
    {
        private static readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NEEQLastRecord.txt");

        public static readonly NEEQLastRecord Intance = new NEEQLastRecord();

        public int AssetNo { get; set; }
        public string ReportCode { get; set; }

        public void Save() => File.WriteAllLines(path, new[] { AssetNo.ToString(), ReportCode ?? "" });

        public void Load()
        {
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new[] { "0", "" };
            AssetNo = int.Parse(lines[0]);
            ReportCode = lines[1];
        }
    }

    /// <summary>The order entry: asset, stock code, direction, agreement no., price and amount.</summary>
    public class NEEQOrderPanel : UserControl
    {
        public delegate void AssetChangeEventHandler(object sender, AssetEventArgs args);
        public delegate void StockChangeEventHandler(object sender, IStockCache args);
        public delegate void DirectionChangeEventHandler(object sender, DirectionChangeEventArgs args);
        public delegate void AgreeNoChangeEventHandle(object sender, AgreeNoChangeEventArgs args);
        public delegate void CanUseChangedEventHandler(object sender, CanUseEventArgs args);
        public delegate void OrderSuccessEventHandle(object sender, char args);

        public event AssetChangeEventHandler AssetChange;
        public event StockChangeEventHandler StockChange;
        public event DirectionChangeEventHandler DirectionChange;
        public event AgreeNoChangeEventHandle AgreeNoChange;
        public event CanUseChangedEventHandler CanUseChange;
        public event OrderSuccessEventHandle OrderSuccess;

        public readonly ComboBox AssetBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
        public readonly TextBox CodeBox = new TextBox();
        public readonly ComboBox DirectionBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public readonly TextBox AgreeNoBox = new TextBox();
        public readonly TextBox PriceBox = new TextBox();
        public readonly TextBox AmountBox = new TextBox();
        public readonly Button OrderButton = new Button { Text = "下单", AutoSize = true };
        public readonly Label MessageLabel = new Label { AutoSize = true };

        public NEEQOrderPanel()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            string[] captions = { "资产单元", "证券代码", "委托方向", "约定号", "委托价格", "委托数量", "", "" };
            Control[] inputs = { AssetBox, CodeBox, DirectionBox, AgreeNoBox, PriceBox, AmountBox, OrderButton, MessageLabel };
            for (int i = 0; i < inputs.Length; i++)
            {
                layout.Controls.Add(new Label { Text = captions[i], AutoSize = true });
                layout.Controls.Add(inputs[i]);
            }
            Controls.Add(layout);

            List<Asset> assets = BackOffice.Current.Assets;
            AssetBox.Items.AddRange(assets.ToArray());
            DirectionBox.Items.AddRange(new object[] { "买入", "卖出" });
            DirectionBox.SelectedIndex = 0;
            AssetBox.SelectedIndexChanged += AssetPicked;
            CodeBox.TextChanged += CodeEntered;
            DirectionBox.SelectedIndexChanged += DirectionPicked;
            AgreeNoBox.TextChanged += (sender, e) => AgreeNoChange?.Invoke(this, new AgreeNoChangeEventArgs { AgreeNo = AgreeNoBox.Text });
            OrderButton.Click += PlaceOrder;

            NEEQLastRecord.Intance.Load();
            AssetBox.SelectedIndex = assets.FindIndex(a => a.AssetNo == NEEQLastRecord.Intance.AssetNo);
            CodeBox.Text = NEEQLastRecord.Intance.ReportCode;
        }

        public NEEQFundInfo AssetInfo { get; set; }
        public int InsId { get; set; }
        public TradeMode OrderPlateMode { get; set; }

        /// <summary>The entry in hand: null until an asset is picked.</summary>
        public Entrust StockNeeqReq { get; private set; }

        private void AssetPicked(object sender, EventArgs e)
        {
            StockNeeqReq = new Entrust { AssetNo = ((Asset)AssetBox.SelectedItem).AssetNo };
            NEEQLastRecord.Intance.AssetNo = StockNeeqReq.AssetNo;
            AssetChange?.Invoke(this, new AssetEventArgs { AssetNo = StockNeeqReq.AssetNo });
            RaiseCanUse();
        }

        private void CodeEntered(object sender, EventArgs e)
        {
            NEEQLastRecord.Intance.ReportCode = CodeBox.Text;
            StockChange?.Invoke(this, GContext.Get<IClientCacheReader>().NeeqStock.GetPK(CodeBox.Text, 10));
            RaiseCanUse();
        }

        private void DirectionPicked(object sender, EventArgs e)
        {
            DirectionChange?.Invoke(this, new DirectionChangeEventArgs { Direction = DirectionBox.SelectedIndex + 1 });
            RaiseCanUse();
        }

        /// <summary>Tells what the asset can use: its cash to buy, or its available shares of the stock to sell.</summary>
        private void RaiseCanUse()
        {
            if (StockNeeqReq == null)
                return;
            BackOffice backOffice = BackOffice.Current;
            string canUse;
            if (DirectionBox.SelectedIndex == 1)
            {
                Position position = backOffice.Positions.Find(p => p.AssetNo == StockNeeqReq.AssetNo && p.ReportCode == CodeBox.Text);
                canUse = "可卖数量 " + (position == null ? 0 : position.Available);
            }
            else
                canUse = "可用资金 " + (backOffice.Assets.Find(a => a.AssetNo == StockNeeqReq.AssetNo) ?? new Asset()).Available.ToString("N2");
            CanUseChange?.Invoke(this, new CanUseEventArgs { CanUseInfos = canUse });
        }

        /// <summary>Sends the order to the back office; an accepted one reaches the entrust cache as the client gets it pushed.</summary>
        private void PlaceOrder(object sender, EventArgs e)
        {
            decimal.TryParse(PriceBox.Text, out decimal price);
            long.TryParse(AmountBox.Text, out long amount);
            var order = new Entrust
            {
                AssetNo = StockNeeqReq == null ? 0 : StockNeeqReq.AssetNo,
                ReportCode = CodeBox.Text,
                MarketNo = 10,
                Direction = DirectionBox.SelectedIndex + 1,
                Price = price,
                Amount = amount,
                AgreeNo = AgreeNoBox.Text
            };
            char status = BackOffice.Current.PlaceOrder(order, out string reason);
            MessageLabel.Text = reason ?? "委托已受理，委托号 " + order.EntrustNo;
            if (status == '1')
            {
                GContext.Get<IClientCacheReader>().NeeqEntrust.RefreshFromServer();
                RaiseCanUse();
            }
            OrderSuccess?.Invoke(this, status);
        }

        public void ClickQuotationSetOrderPnl(object sender, Quotation quotation)
        {
            PriceBox.Text = quotation.Price.ToString();
            AmountBox.Text = quotation.Amount.ToString();
            AgreeNoBox.Text = quotation.AgreeNo;
        }

        public void ClickQuotationNum(object sender, long number) => AmountBox.Text = number.ToString();

        public void ClickQuotationSetPrice(object sender, PriceClickEventArgs args) => PriceBox.Text = args.Price.ToString();

        public void PositionDoubleClick(object sender, ISpotPositionCache position)
        {
            DirectionBox.SelectedIndex = 1;
            CodeBox.Text = position.ReportCode;
            AmountBox.Text = position.Amount.ToString();
        }

        public void AfterSetDelareFocus() => PriceBox.Focus();
    }

    /// <summary>A stock's quote; its prices and volumes are buttons that hand themselves to the order entry.</summary>
    public class NEEQQuotationPanel : UserControl
    {
        public readonly Label StockLabel = new Label();
        public readonly Label CanUseLabel = new Label();
        public readonly Button AskPrice = new Button(), AskVolume = new Button(), BidPrice = new Button(), BidVolume = new Button();
        private Stock stock;

        public event EventHandler<PriceClickEventArgs> QuotationPriceClick;
        public event EventHandler<NumClickEventArgs> QuotationNumClick;

        public NEEQQuotationPanel()
        {
            foreach (Control control in new Control[] { CanUseLabel, BidVolume, BidPrice, AskVolume, AskPrice, StockLabel })
            {
                control.Dock = DockStyle.Top;
                control.Visible = control is Label;
                Controls.Add(control);
            }
            AskPrice.Click += (sender, e) => QuotationPriceClick?.Invoke(this, new PriceClickEventArgs { Price = stock.AskPrice });
            BidPrice.Click += (sender, e) => QuotationPriceClick?.Invoke(this, new PriceClickEventArgs { Price = stock.BidPrice });
            AskVolume.Click += (sender, e) => QuotationNumClick?.Invoke(this, new NumClickEventArgs { Number = stock.AskVolume });
            BidVolume.Click += (sender, e) => QuotationNumClick?.Invoke(this, new NumClickEventArgs { Number = stock.BidVolume });
        }

        public NEEQFundInfo AssetInfo { get; set; }
        public int MarketNo { get; set; }
        public string StockCode { get; set; }

        /// <summary>Shows the quote of that stock from the back office.</summary>
        public void BeginSubscribe(string code, int market, object reserved = null)
        {
            StockCode = code;
            MarketNo = market;
            stock = BackOffice.Current.Stocks.Find(s => s.ReportCode == code && s.MarketNo == market);
            StockLabel.Text = code + " " + stock.Name;
            AskPrice.Text = "卖一价 " + stock.AskPrice;
            AskVolume.Text = "卖一量 " + stock.AskVolume;
            BidPrice.Text = "买一价 " + stock.BidPrice;
            BidVolume.Text = "买一量 " + stock.BidVolume;
            AskPrice.Visible = AskVolume.Visible = BidPrice.Visible = BidVolume.Visible = true;
        }

        public void ShowCanUse(string canUseInfos) => CanUseLabel.Text = canUseInfos;
    }

    /// <summary>A grid docked in the panel.</summary>
    public class NEEQGridPanel : UserControl
    {
        public readonly DataGridView Grid = CreateGrid();

        /// <summary>A read-only grid that fills its parent and selects whole rows.</summary>
        public static DataGridView CreateGrid() => new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        public NEEQGridPanel() => Controls.Add(Grid);

        public string GridViewName { get; set; }
        public bool IsDrawHeaderLine { get; set; }
        public bool IsDrawHeaderLine2 { get; set; }

        /// <summary>The item of the row double-clicked, or null for the header.</summary>
        protected object DoubleClicked(DataGridViewCellEventArgs e) => e.RowIndex < 0 ? null : Grid.Rows[e.RowIndex].DataBoundItem;
    }

    /// <summary>The asset's positions; double-click hands one to the order entry.</summary>
    public class NEEQPositionPanel : NEEQGridPanel
    {
        public delegate void DoubleClickEventHandler(object sender, ISpotPositionCache position);

        public event DoubleClickEventHandler PositionDoubleClick;

        private int assetNo;

        public NEEQPositionPanel() => Grid.CellDoubleClick += (sender, e) => PositionDoubleClick?.Invoke(this, (Position)DoubleClicked(e));

        public Color GridHeaderLineColor { get; set; }
        public int RefreshInerval { get; set; }

        public void AssetChanged(object sender, AssetEventArgs args)
        {
            assetNo = args.AssetNo;
            RefreshData();
        }

        /// <summary>Reads the positions of the asset (of every asset before one is picked) from the back office.</summary>
        public void RefreshData() => Grid.DataSource = BackOffice.Current.Positions.FindAll(p => assetNo == 0 || p.AssetNo == assetNo);

        public void RefreshViewNow() => RefreshData();
    }

    /// <summary>报价揭示: the declared quotations of one stock; double-click hands one to the order entry.</summary>
    public class DeclareQuotationPanel : NEEQGridPanel
    {
        public delegate void DoubleClickEventHandle(object sender, Quotation quotation);

        public event DoubleClickEventHandle QuotationDoubleClick;

        private string reportCode, agreeNo;
        private int marketNo;

        public DeclareQuotationPanel() => Grid.CellDoubleClick += (sender, e) => QuotationDoubleClick?.Invoke(this, (Quotation)DoubleClicked(e));

        /// <summary>The order direction: 0 lists both sides, otherwise only the other side's quotations, the ones it can take.</summary>
        public int Direction { get; set; }

        public void StockChange(string code, int market)
        {
            reportCode = code;
            marketNo = market;
            RefreshData();
        }

        public void DirectionChange(object sender, DirectionChangeEventArgs args)
        {
            Direction = args.Direction;
            RefreshData();
        }

        public void AgreeNoChange(string agreeNo)
        {
            this.agreeNo = agreeNo;
            RefreshData();
        }

        public void RefreshData() => Grid.DataSource = BackOffice.Current.Quotations.FindAll(q => q.ReportCode == reportCode && q.MarketNo == marketNo
            && (Direction == 0 || q.Direction != Direction) && (string.IsNullOrEmpty(agreeNo) || q.AgreeNo == agreeNo));
    }

    /// <summary>The settings that the entrust and deal lists share.</summary>
    public class NEEQOrderListPanel : NEEQGridPanel
    {
        public string EntrustDirect { get; set; }
        public int InsId { get; set; }
        public bool IsShowSumPnl { get; set; }
        public int MarketNo { get; set; }
        public string MenuIdList { get; set; }
        public TradeMode Mode { get; set; }
        public string ReportCode { get; set; }
        public string StockTypeList { get; set; }
        public EntrustSumMode SumMode { get; set; }
    }

    /// <summary>The entrusts of the entrust cache; only the pending ones when IsShowPendingField is set.</summary>
    public class NEEQEntrustPanel : NEEQOrderListPanel
    {
        public bool IsDoubleCancelOrder { get; set; }
        public bool IsShowBeforeCancel { get; set; }
        public bool IsShowInsNo { get; set; }
        public bool IsShowPendingField { get; set; }
        public char PriceType { get; set; }
        public string Status { get; set; }
        public EntustStatusFilter StatusFilter { get; set; }

        public void AsynInitAllEntrust() => RefreshView();

        public void RefreshView() =>
            Grid.DataSource = GContext.Get<IClientCacheReader>().NeeqEntrust.Items.FindAll(e => !IsShowPendingField || e.Status == "1");

        public void RefreshData()
        {
            GContext.Get<IClientCacheReader>().NeeqEntrust.RefreshFromServer();
            RefreshView();
        }
    }

    /// <summary>The deals, read from the back office.</summary>
    public class NEEQDealPanel : NEEQOrderListPanel
    {
        public void AsynInitAllDeal() => RefreshData();

        public void RefreshData() => Grid.DataSource = new List<Deal>(BackOffice.Current.Deals);
    }
}
