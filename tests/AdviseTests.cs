/*
 * Drives the advice menu through its real controls and through reflection, and checks how it
 * lists, cancels and refreshes advices against the stub back office held in the global context.
 * Each test opens the menu with Menus.Open and may then change that back office through GContext
 * before it acts, so setup must come before the click. Menus.Modals catches each modal dialog a
 * click raises, reads it and closes it, so the assertions run on what the dialog showed. Two tests
 * call AdviseService directly to pin the error number and message given for each advice.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using O.BizCommon.Cache;
using O.Common.GlobalContext;
using O.Common.Public;
using O.Common.Thread;
using O.EquityCommon;
using O.Menu.Trade.NEEQ;
using O.Menu.Trade.NEEQ.Properties;
using Stubs;
using Xunit;

public class AdviseTests
{
    /// <summary>
    /// Builds view models whose AdviseId and cached stock carry the same id, which is what the
    /// cancel path and the result dialog match on; calling it with no ids gives an empty list.
    /// </summary>
    static List<SingleAdviseViewModel> Advices(params int[] ids) =>
        ids.Select(id => new SingleAdviseViewModel { AdviseId = id, AdviseStockCache = new AdviseStock { AdviseId = id } }).ToList();

    /// <summary>
    /// Selects exactly the rows whose bound advice id is listed; with no ids every row ends up
    /// unselected.
    /// </summary>
    static void Select(SingleAdvisePanel panel, params int[] ids)
    {
        panel.Grid.ClearSelection();
        foreach (DataGridViewRow row in panel.Grid.Rows)
            row.Selected = ids.Contains(((SingleAdviseViewModel)row.DataBoundItem).AdviseId);
    }

    [Fact]
    public void AdviseMenuOpensWithTheAdvicesOfTheBackOffice()
    {
        using (Form window = Menus.Open("NEEQAdviseView"))
        {
            List<SingleAdviseViewModel> rows = window.View().Find<SingleAdvisePanel>().Grid.Rows<SingleAdviseViewModel>();
            // Rows are joined field by field in grid order, so the expected lines also pin the
            // order of ids 1, 2 and 3, with advice 2 already in state 已撤销.
            Assert.Equal(new[] { "1 430001 新三板甲 买入 1000 5.20 有效", "2 830002 做市乙 卖出 2000 6.80 已撤销", "3 430003 协议丙 买入 500 8.00 有效" },
                rows.Select(r => string.Join(" ", r.AdviseId, r.ReportCode, r.StockName, r.Direction, r.AdviseAmount, r.AdvisePrice, r.Status)));
            // No code has been entered yet, so the quotation tab is not in the tab control.
            Assert.False(window.View().Find<TabControl>().TabPages.Contains(window.View().Get<TabPage>("tabDeclareQuotation")));
        }
    }

    [Fact]
    public void CancelListsEachResultThenRefreshesTheAdvices()
    {
        using (Form window = Menus.Open("NEEQAdviseView"))
        {
            var panel = window.View().Find<SingleAdvisePanel>();
            var results = new List<string>();
            string countLine = null;
            // Advice 1 is still valid and advice 2 is already cancelled, so one result succeeds
            // and one fails.
            Select(panel, 1, 2);
            // The result dialog is modal and blocks the click, so the timer tick in Modals reads
            // its cells and then closes it.
            int dialogs = Menus.Modals(panel.CancelAdviseButton.PerformClick, dialog =>
            {
                var result = (EntrustOrInsResult<SingleAdviseRetCancel>)dialog;
                countLine = result.CountLine.Text;
                foreach (DataGridViewRow row in result.Grid.Rows)
                    results.Add(row.Cells["Id"].FormattedValue + " " + row.Cells["ErrorInfo"].FormattedValue + " " + row.Cells["AdviseCount"].FormattedValue);
            });

            Assert.Equal(1, dialogs);
            // The count line counts both selected advices, the failed one included.
            Assert.Equal("共撤销2条申请", countLine);
            // Results are sorted before comparing, so the dialog's row order is not pinned; a
            // failure shows the failure resource followed by the back office's own message.
            Assert.Equal(new[] { "1 " + Resources.CancelAdviseSuccess + " 0%", "2 " + Resources.CancelAdviseFailed + "投资建议已撤销 0%" }, results.OrderBy(r => r));
            // After the dialog, the grid shows advice 1 in the cancelled state as well.
            Assert.Equal("已撤销", panel.Grid.Rows<SingleAdviseViewModel>()[0].Status);
        }
    }

    [Fact]
    public void CancelWithNothingSelectedIsRefusedWithoutADialog()
    {
        using (Form window = Menus.Open("NEEQAdviseView"))
        {
            var panel = window.View().Find<SingleAdvisePanel>();
            // With nothing selected, the click must open no modal and leave every status as
            // loaded.
            Select(panel);

            Assert.Equal(0, Menus.Modals(panel.CancelAdviseButton.PerformClick));
            Assert.Equal(new[] { "有效", "已撤销", "有效" }, panel.Grid.Rows<SingleAdviseViewModel>().Select(r => r.Status));
        }
    }

    [Fact]
    public void CallRefusedAsAWholeShowsOneTip()
    {
        using (Form window = Menus.Open("NEEQAdviseView"))
        {
            var panel = window.View().Find<SingleAdvisePanel>();
            // Closing the back office after the menu has loaded makes the whole call fail rather
            // than single advices.
            GContext.Get<BackOffice>().Closed = true;
            var tips = new List<string>();
            Select(panel, 1, 3);

            // The tip's text is read from the message box's private field msgbox_text by
            // reflection.
            Menus.Modals(panel.CancelAdviseButton.PerformClick, tip => tips.Add(tip.Get<string>("msgbox_text")));

            // Two advices were selected, yet only one tip is shown: the call-level error resource
            // followed by the back office text.
            Assert.Equal(new[] { Resources.CancelAdviseErr + "后台已闭市" }, tips);
            // Advice 2 was cancelled in the data file already; the refused call must not mark any
            // other advice cancelled.
            Assert.DoesNotContain(GContext.Get<BackOffice>().Advises, a => a.AdviseId != 2 && a.Cancelled);
        }
    }

    [Fact]
    public void UnreachableBackOfficeReachesTheUserWithTheServicePrefix()
    {
        using (Form window = Menus.Open("NEEQAdviseView", "missing.xml"))
        {
            var error = Assert.Throws<ServiceCallerException>(() => window.View().Find<SingleAdvisePanel>().CancelAdviseButton.PerformClick());

            var inner = Assert.IsType<ServiceCallerException>(error.InnerException);
            // The outer exception wraps the service exception, puts the service prefix before the
            // inner error text and copies its function number and name.
            Assert.Equal(Resources.ServiceErrorPrefix + inner.ErrorInfo, error.Message);
            Assert.Equal(inner.FuncNo, error.FuncNo);
            Assert.Equal(inner.FuncName, error.FuncName);
            Assert.NotNull(error.FuncName);
        }
    }

    [Fact]
    public void ServiceReportsEachAdviceByTheBackOfficeRules()
    {
        // The menu is opened and disposed only to set up the global context; the service is then
        // created on its own.
        Menus.Open("NEEQAdviseView").Dispose();
        var service = new AdviseService();

        // Ids 1, 2 and 99 cover three outcomes: cancellable, already cancelled and not present.
        List<RetAdvCancel> results = service.AdviseCancel(Advices(1, 2, 99));

        // Error number 0 means success, 102 already cancelled and 101 an unknown id; only advice 1
        // gets cancelled.
        Assert.Equal(new[] { "1 0 " + Resources.CancelAdviseSuccess, "2 102 " + Resources.CancelAdviseFailed + "投资建议已撤销", "99 101 " + Resources.CancelAdviseFailed + "投资建议不存在" },
            results.Select(r => r.AdviceId + " " + r.ErrorNo + " " + r.ErrorMsg));
        Assert.True(GContext.Get<BackOffice>().Advises[0].Cancelled);
        // An empty request gives an empty result list.
        Assert.Empty(service.AdviseCancel(Advices()));
    }

    [Fact]
    public void CallWideErrorMarksEveryAdviceWithoutCancelling()
    {
        Menus.Open("NEEQAdviseView").Dispose();
        // With the back office closed, every advice gets error number 2 and the call-level
        // message, the unknown id 99 included, and advice 1 stays uncancelled.
        GContext.Get<BackOffice>().Closed = true;

        List<RetAdvCancel> results = new AdviseService().AdviseCancel(Advices(1, 99));

        Assert.Equal(new[] { "1 2 " + Resources.CancelAdviseErr + "后台已闭市", "99 2 " + Resources.CancelAdviseErr + "后台已闭市" },
            results.Select(r => r.AdviceId + " " + r.ErrorNo + " " + r.ErrorMsg));
        Assert.False(GContext.Get<BackOffice>().Advises[0].Cancelled);
    }

    [Fact]
    public void DialogLeavesOutRowsWithNoResult()
    {
        using (Form window = Menus.Open("NEEQAdviseView"))
        {
            int rows = 0;
            // Only advice 3 has a result, so advice 1 is left out and the dialog grid holds one
            // row.
            var results = new List<RetAdvCancel> { new RetAdvCancel { AdviceId = 3, ErrorMsg = Resources.CancelAdviseSuccess } };

            // DialogAdviseRet is private and reached by reflection; it runs inside Modals because
            // it opens a modal dialog.
            Menus.Modals(() => window.View().Call("DialogAdviseRet", Advices(1, 3), results), dialog => rows = ((EntrustOrInsResult<SingleAdviseRetCancel>)dialog).Grid.Rows.Count);

            Assert.Equal(1, rows);
        }
    }

    [Fact]
    public void RefreshFromServerStopsOnceNeedStopIsSet()
    {
        using (Form window = Menus.Open("NEEQAdviseView"))
        {
            BackOffice backOffice = GContext.Get<BackOffice>();
            // The back office changes after loading, with advice 1 cancelled and the stock list
            // emptied, so the caches show which parts the refresh reloaded.
            backOffice.Advises[0].Cancelled = true;
            backOffice.AdviseStocks.Clear();
            int checks = 0;

            // The stop check is false on its first poll (checks becomes 1) and true from the
            // second, so the advices are reloaded but the stock cache keeps its three items.
            window.View().Call("advisePanel_CustomRefreshFromServer", new AsyncContext(() => ++checks > 1));

            IClientCacheReader caches = GContext.Get<IClientCacheReader>();
            Assert.True(caches.Advise.Items[0].Cancelled);
            Assert.Equal(3, caches.AdviseStock.Items.Count);
        }
    }
}
