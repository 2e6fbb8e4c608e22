/*
 * Checks the order entry area that the trade and advice menus share, running each theory once per
 * menu. Tab indexes and handler names are passed in per menu. The tests drive the real asset box,
 * code box, quote buttons and grids. They also set back office values through GContext and call
 * private handlers by reflection where no user action reaches them. The expected figures come from
 * the stub data file, such as the funds of asset unit 1002 and the three quotations of 430001.
 */
using System.Linq;
using System.Windows.Forms;
using O.BizControl;
using O.BizControl.NEEQ;
using O.Common.GlobalContext;
using Stubs;
using Xunit;

public class OrderEntryTests
{
    [Theory]
    [InlineData("NEEQTradeView")]
    [InlineData("NEEQAdviseView")]
    public void PickingAnAssetShowsItsMoneyAndPositions(string menu)
    {
        using (Form window = Menus.Open(menu))
        {
            Control view = window.View();
            // Index 1 of the asset box is asset unit 1002; the money bar may fill in after the
            // selection returns, so WaitFor polls for up to seven seconds until its text is set.
            view.Find<NEEQOrderPanel>().AssetBox.SelectedIndex = 1;

            Label figures = view.Find<MoneyBar>().Figures;
            Menus.WaitFor(() => figures.Text != "");
            Assert.Equal("资产单元 1002  余额 80,000.00  可用 80,000.00", figures.Text);
            // In that asset, only 430003 is held.
            Assert.Equal(new[] { "430003" }, view.Find<NEEQPositionPanel>().Grid.Rows<Position>().Select(p => p.ReportCode));
        }
    }

    [Theory]
    [InlineData("NEEQTradeView", 3)]
    [InlineData("NEEQAdviseView", 4)]
    public void EnteringACodeShowsItsQuoteAndTheQuotationTabByTransferMode(string menu, int quotationTab)
    {
        using (Form window = Menus.Open(menu))
        {
            Control view = window.View();
            var order = view.Find<NEEQOrderPanel>();
            var tabs = view.Find<TabControl>();
            var quotationPage = view.Get<TabPage>("tabDeclareQuotation");
            var quote = view.Find<NEEQQuotationPanel>();

            // A full code with quotations loads the quote, inserts and selects the quotation tab
            // and leaves focus in the order panel; 430001 has three quotations.
            order.CodeBox.Text = "430001";
            Assert.Equal("430001 新三板甲", quote.StockLabel.Text);
            Assert.Same(quotationPage, tabs.TabPages[quotationTab]);
            Assert.Equal(quotationTab, tabs.SelectedIndex);
            Assert.Equal(3, quotationPage.Find<DeclareQuotationPanel>().Grid.Rows.Count);
            Assert.True(order.ContainsFocus);

            // A second full code with quotations keeps the quotation tab selected.
            order.CodeBox.Text = "830004";
            Assert.Equal("830004 竞价丁", quote.StockLabel.Text);
            Assert.Equal(quotationTab, tabs.SelectedIndex);

            // A five-digit partial code changes nothing: the previous quote and the previous tab
            // stay.
            order.CodeBox.Text = "83000";
            Assert.Equal("830004 竞价丁", quote.StockLabel.Text);
            Assert.Equal(quotationTab, tabs.SelectedIndex);

            // 830002 removes the quotation tab, and the selection falls back to the first tab.
            order.CodeBox.Text = "830002";
            Assert.False(tabs.TabPages.Contains(quotationPage));
            Assert.Equal(0, tabs.SelectedIndex);
        }
    }

    [Theory]
    [InlineData("NEEQTradeView")]
    [InlineData("NEEQAdviseView")]
    public void ClickingAPriceOrAVolumeFillsTheOrder(string menu)
    {
        using (Form window = Menus.Open(menu))
        {
            var order = window.View().Find<NEEQOrderPanel>();
            var quote = window.View().Find<NEEQQuotationPanel>();
            order.CodeBox.Text = "430001";

            // For 430001 the ask price fills the price with 5.20 and the bid volume fills the
            // amount with 3000.
            quote.AskPrice.PerformClick();
            quote.BidVolume.PerformClick();

            Assert.Equal("5.20", order.PriceBox.Text);
            Assert.Equal("3000", order.AmountBox.Text);
        }
    }

    [Theory]
    [InlineData("NEEQTradeView", "SetNum")]
    [InlineData("NEEQAdviseView", "Quotation_NumClick")]
    public void AClickedVolumeIsRoundedToAWholeNumber(string menu, string handler)
    {
        using (Form window = Menus.Open(menu))
        {
            var order = window.View().Find<NEEQOrderPanel>();

            // The expected amounts show halves rounding to the even neighbour: 1000.5 becomes 1000
            // and 1001.5 becomes 1002.
            window.View().Call(handler, null, new NumClickEventArgs { Number = 1000.5m });
            Assert.Equal("1000", order.AmountBox.Text);
            window.View().Call(handler, null, new NumClickEventArgs { Number = 1001.5m });
            Assert.Equal("1002", order.AmountBox.Text);
        }
    }

    [Theory]
    [InlineData("NEEQTradeView")]
    [InlineData("NEEQAdviseView")]
    public void DoubleClickingAPositionOrAQuotationFillsTheOrder(string menu)
    {
        using (Form window = Menus.Open(menu))
        {
            var order = window.View().Find<NEEQOrderPanel>();
            // Asset index 0 holds the position shown in the first row of the position grid.
            order.AssetBox.SelectedIndex = 0;

            // Double-clicking a position fills the code and the whole held amount and sets the
            // direction to 卖出.
            window.View().Find<NEEQPositionPanel>().Grid.DoubleClickRow(0);
            Assert.Equal(new[] { "430001", "10000", "卖出" }, new[] { order.CodeBox.Text, order.AmountBox.Text, order.DirectionBox.Text });

            // Double-clicking the first quotation fills the price, the amount and agreement number
            // 2002.
            window.View().Get<TabPage>("tabDeclareQuotation").Find<DeclareQuotationPanel>().Grid.DoubleClickRow(0);
            Assert.Equal(new[] { "5.05", "1000", "2002" }, new[] { order.PriceBox.Text, order.AmountBox.Text, order.AgreeNoBox.Text });
        }
    }

    [Theory]
    [InlineData("NEEQTradeView")]
    [InlineData("NEEQAdviseView")]
    public void DirectionAndAgreeNoNarrowTheQuotationsAndShowWhatCanBeUsed(string menu)
    {
        using (Form window = Menus.Open(menu))
        {
            var order = window.View().Find<NEEQOrderPanel>();
            var quotations = window.View().Get<TabPage>("tabDeclareQuotation").Find<DeclareQuotationPanel>().Grid;
            var canUse = window.View().Find<NEEQQuotationPanel>().CanUseLabel;
            order.AssetBox.SelectedIndex = 0;
            order.CodeBox.Text = "430001";

            // Direction index 1 narrows the quotations to 2002 and shows the position's sellable
            // amount; index 0 shows 2001 and 2003 and the available funds.
            order.DirectionBox.SelectedIndex = 1;
            Assert.Equal(new[] { "2002" }, quotations.Rows<Quotation>().Select(q => q.AgreeNo));
            Assert.Equal("可卖数量 10000", canUse.Text);

            order.DirectionBox.SelectedIndex = 0;
            Assert.Equal(new[] { "2001", "2003" }, quotations.Rows<Quotation>().Select(q => q.AgreeNo));
            Assert.Equal("可用资金 494,900.00", canUse.Text);

            // An agreement number narrows the already filtered list further, to that single
            // quotation.
            order.AgreeNoBox.Text = "2003";
            Assert.Equal(new[] { "2003" }, quotations.Rows<Quotation>().Select(q => q.AgreeNo));
        }
    }

    [Theory]
    [InlineData("NEEQTradeView", 1)]
    [InlineData("NEEQAdviseView", 2)]
    public void AnAcceptedOrderRefreshesTheListsAndFundsARefusedOneNothing(string menu, int entrustTab)
    {
        using (Form window = Menus.Open(menu))
        {
            Control view = window.View();
            var order = view.Find<NEEQOrderPanel>();
            var fund = view.Get<NEEQFundInfo>("_neeqFundInfo");
            view.Find<TabControl>().SelectedIndex = entrustTab;
            order.AssetBox.SelectedIndex = 0;
            order.CodeBox.Text = "430001";
            order.PriceBox.Text = "5.20";

            // No amount has been entered yet, so the order is refused with the zero check.
            order.OrderButton.PerformClick();
            Assert.Equal("委托价格和数量须大于零", order.MessageLabel.Text);

            order.AmountBox.Text = "1000";
            order.OrderButton.PerformClick();
            // The available funds go from 494,900 minus 1000 × 5.20 = 5,200 to 489,700, and the
            // can-use label follows.
            Assert.Equal("委托已受理，委托号 4", order.MessageLabel.Text);
            Assert.Equal(489700m, fund.Available);
            Assert.Equal("可用资金 489,700.00", view.Find<NEEQQuotationPanel>().CanUseLabel.Text);
            // Every built entrust list must now hold entrust 4.
            Assert.All(view.FindAll<NEEQEntrustPanel>(), list => Assert.Contains(list.Grid.Rows<Entrust>(), e => e.EntrustNo == 4));

            // Asset index 2 has too little money, so the order is refused and the funds shown are
            // that asset's 1000.
            order.AssetBox.SelectedIndex = 2;
            order.OrderButton.PerformClick();
            Assert.Equal("可用资金不足", order.MessageLabel.Text);
            Assert.Equal(1000m, fund.Available);
        }
    }

    [Theory]
    [InlineData("NEEQTradeView")]
    [InlineData("NEEQAdviseView")]
    public void OnlyAnAcceptedStatusRefreshesTheFunds(string menu)
    {
        using (Form window = Menus.Open(menu))
        {
            var fund = window.View().Get<NEEQFundInfo>("_neeqFundInfo");
            window.View().Find<NEEQOrderPanel>().AssetBox.SelectedIndex = 1;
            // Freezing 500 in the back office after the selection shows whether the funds are
            // reloaded.
            GContext.Get<BackOffice>().Assets[1].Frozen = 500;

            // Status '5' leaves the funds at 80,000, while status '1' reloads them to 80,000 − 500
            // = 79,500.
            window.View().Call("OrderSuccess", null, '5');
            Assert.Equal(80000m, fund.Available);
            window.View().Call("OrderSuccess", null, '1');
            Assert.Equal(79500m, fund.Available);
        }
    }
}
