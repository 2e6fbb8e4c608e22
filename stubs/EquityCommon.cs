// Stand-in for the client's equity common controls (O.EquityCommon), written from this project's
// callers: the advice list over the client caches and the result dialog.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using O.BizCommon.Cache;
using O.Common.GlobalContext;
using O.Common.Thread;
using Stubs;

namespace O.EquityCommon
{
    /// <summary>One advice stock line with its advice.</summary>
    public class SingleAdviseViewModel
    {
        public int AdviseId { get; set; }
        public string ReportCode { get; set; }
        public string StockName { get; set; }
        public string Direction { get; set; }
        public decimal AdviseAmount { get; set; }
        public decimal AdvisePrice { get; set; }
        public string Status { get; set; }
        [Browsable(false)] public AdviseStock AdviseStockCache { get; set; }
    }

    /// <summary>A row of the advice cancel result.</summary>
    public class SingleAdviseRetCancel
    {
        public int Id { get; set; }
        public string ReportCode { get; set; }
        public string StockName { get; set; }
        public string EntrustDirection { get; set; }
        public decimal AdviseAmount { get; set; }
        public decimal AdvisePrice { get; set; }
        public double AdviseCount { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int ComboId { get; set; }
    }

    /// <summary>The advices; the cancel button hands the selected ones on and then refreshes.</summary>
    public class SingleAdvisePanel : UserControl
    {
        public readonly DataGridView Grid = O.BizControl.NEEQ.NEEQGridPanel.CreateGrid();
        public readonly Button CancelAdviseButton = new Button { Text = "撤销", Dock = DockStyle.Bottom, AutoSize = true, BackColor = SystemColors.Control };
        private AsyncContext refreshing;

        public event Action<List<SingleAdviseViewModel>> AdviseCancel;
        public event Action<AsyncContext> CustomRefreshFromServer;

        public SingleAdvisePanel()
        {
            Controls.Add(Grid);
            Controls.Add(CancelAdviseButton);
            CancelAdviseButton.Click += (sender, e) =>
            {
                AdviseCancel?.Invoke(Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => (SingleAdviseViewModel)r.DataBoundItem).ToList());
                RefreshData();
            };
        }

        public Comparison<SingleAdviseViewModel> LocalSortFunc { get; set; }
        public int PricePrecision { get; set; }
        public int RefreshInerval { get; set; }
        public bool StrategyVisible { get; set; }
        public string TradeFormType { get; set; }

        /// <summary>
        /// Lets the menu refresh the caches from the server (the context stops once this panel is disposed or a newer
        /// refresh began), then lists the advice stock lines joined with their advices.
        /// </summary>
        public void RefreshData()
        {
            AsyncContext context = null;
            context = refreshing = new AsyncContext(() => IsDisposed || refreshing != context);
            CustomRefreshFromServer?.Invoke(context);
            IClientCacheReader caches = GContext.Get<IClientCacheReader>();
            Grid.DataSource = (from line in caches.AdviseStock.Items
                               join advise in caches.Advise.Items on line.AdviseId equals advise.AdviseId
                               select new SingleAdviseViewModel
                               {
                                   AdviseId = line.AdviseId,
                                   ReportCode = line.ReportCode,
                                   StockName = caches.NeeqStock.Items.Find(s => s.ReportCode == line.ReportCode)?.Name,
                                   Direction = line.Direction,
                                   AdviseAmount = line.Amount,
                                   AdvisePrice = line.Price,
                                   Status = advise.Status,
                                   AdviseStockCache = line
                               }).ToList();
        }
    }

    /// <summary>A dialog listing results, a column per public property of T, with a count line made of its words.</summary>
    public class EntrustOrInsResult<T> : Form
    {
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        public readonly Label CountLine = new Label { Dock = DockStyle.Bottom };
        private readonly Button closeButton = new Button { Dock = DockStyle.Bottom, AutoSize = true };
        private readonly int count;

        public event Action<object, CustomColumnDisplayTextEventArgs> GridCustomDisplayTextEvent;

        public EntrustOrInsResult(List<T> rows, string text, bool reserved)
        {
            Text = text;
            Size = new Size(900, 360);
            Controls.Add(Grid);
            Controls.Add(CountLine);
            Controls.Add(closeButton);
            count = rows.Count;
            Grid.DataSource = rows;
            closeButton.Click += (sender, e) => Close();
            Grid.CellFormatting += (sender, e) =>
            {
                var args = new CustomColumnDisplayTextEventArgs
                {
                    Column = new GridColumn { FieldName = Grid.Columns[e.ColumnIndex].DataPropertyName },
                    Value = e.Value,
                    DisplayText = Convert.ToString(e.Value)
                };
                GridCustomDisplayTextEvent?.Invoke(this, args);
                e.Value = args.DisplayText;
                e.FormattingApplied = true;
            };
        }

        public string Active { get; set; }
        public string Noun { get; set; }
        public string Unit { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CountLine.Text = string.Format("共{0}{1}{2}", Noun, count, Unit);
            closeButton.Text = Active;
        }
    }
}
