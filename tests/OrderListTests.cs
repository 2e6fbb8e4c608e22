/*
 * Checks the order list tabs of both menus: which entrusts are listed on opening, and that each
 * list is built on the first visit to its tab and reused afterwards. It also checks that F5
 * reloads only built lists and that the chosen asset and code survive a restart through a record
 * file. Last, the quotation tab, held outside the tab control, must be disposed with the view.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using O.BizControl;
using O.BizControl.NEEQ;
using O.Common.GlobalContext;
using Stubs;
using Xunit;

public class OrderListTests
{
    [Fact]
    public void TradeMenuOpensWithThePendingEntrusts()
    {
        using (Form window = Menus.Open("NEEQTradeView"))
        {
            var tabs = window.View().Find<TabControl>();

            // On opening, the first tab lists entrusts 1 and 3 from the data file, and the
            // quotation tab is absent.
            Assert.Equal(new[] { 1, 3 }, tabs.TabPages[0].Find<NEEQEntrustPanel>().Grid.Rows<Entrust>().Select(e => e.EntrustNo));
            Assert.False(tabs.TabPages.Contains(window.View().Get<TabPage>("tabDeclareQuotation")));
        }
    }

    [Theory]
    [InlineData("NEEQTradeView", new[] { 1, 2 }, new[] { 3, 1 })]
    [InlineData("NEEQAdviseView", new[] { 1, 2, 3 }, new[] { 2, 3, 1 })]
    public void EachOrderTabBuildsItsListOnceOnTheFirstVisit(string menu, int[] tabIndexes, int[] rows)
    {
        using (Form window = Menus.Open(menu))
        {
            var tabs = window.View().Find<TabControl>();
            var lists = tabIndexes.Select(i => tabs.TabPages[i]).ToList();
            // Before any visit, the list pages hold no controls.
            Assert.All(lists, page => Assert.Empty(page.Controls));

            foreach (int i in tabIndexes)
                tabs.SelectedIndex = i;
            var built = lists.Select(page => page.Find<NEEQGridPanel>()).ToList();
            Assert.Equal(rows, built.Select(list => list.Grid.Rows.Count));

            // After leaving and revisiting, each page must still hold exactly the one panel built
            // earlier, not a new one.
            tabs.SelectedIndex = 0;
            foreach (int i in tabIndexes)
                tabs.SelectedIndex = i;
            Assert.Equal(built, lists.Select(page => page.Controls.Cast<Control>().Single()));
        }
    }

    [Theory]
    [InlineData("NEEQTradeView", 1, "_neeqDealPanel")]
    [InlineData("NEEQAdviseView", 2, "_dealPanel")]
    public void F5ReloadsTheOpenListsAndSkipsTheUnbuiltOnes(string menu, int entrustTab, string dealPanel)
    {
        using (Form window = Menus.Open(menu))
        {
            var tabs = window.View().Find<TabControl>();
            tabs.SelectedIndex = entrustTab;
            BackOffice backOffice = GContext.Get<BackOffice>();
            // The back office gets an extra entrust and loses its positions after loading, so the
            // row counts show which lists F5 reloaded.
            backOffice.Entrusts.Add(new Entrust { EntrustNo = 9, Status = "1" });
            backOffice.Positions.Clear();

            // OnKeyDown is the form's protected handler, reached by reflection to press F5 on the
            // window.
            window.Call("OnKeyDown", new KeyEventArgs(Keys.F5));

            // The three entrusts listed before plus the added one give four rows.
            Assert.Equal(4, tabs.TabPages[entrustTab].Find<NEEQEntrustPanel>().Grid.Rows.Count);
            Assert.Equal(0, window.View().Find<NEEQPositionPanel>().Grid.Rows.Count);
            // The deal tab was never visited, so F5 did not build it and its field stays null.
            Assert.Null(window.View().Get<NEEQDealPanel>(dealPanel));
        }
    }

    [Fact]
    public void ClosingTheMenuKeepsTheAssetForTheNextStart()
    {
        // The record file is deleted in finally so the kept asset does not carry into other tests.
        try
        {
            using (Form window = Menus.Open("NEEQTradeView"))
            {
                var order = window.View().Find<NEEQOrderPanel>();
                order.AssetBox.SelectedIndex = 1;
                order.CodeBox.Text = "430003";
                // The asset and code chosen here are what the second start is expected to restore.
                window.Close();
            }
            using (Form window = Menus.Open("NEEQTradeView"))
            {
                var order = window.View().Find<NEEQOrderPanel>();

                // Asset number 1002 is the unit behind asset index 1.
                Assert.Equal(1002, order.StockNeeqReq.AssetNo);
                Assert.Equal("430003", order.CodeBox.Text);
                Assert.StartsWith("资产单元 1002", window.View().Find<MoneyBar>().Figures.Text);
            }
        }
        finally
        {
            File.Delete(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NEEQLastRecord.txt"));
        }
    }

    [Fact]
    public void TheRemovedQuotationTabIsDisposedWithTheView()
    {
        // After the trade menu opens, the quotation tab is outside the tab control, yet disposing
        // the window must dispose it as well.
        Form window = Menus.Open("NEEQTradeView");
        var page = window.View().Get<TabPage>("tabDeclareQuotation");

        window.Dispose();

        Assert.True(page.IsDisposed);
    }
}
