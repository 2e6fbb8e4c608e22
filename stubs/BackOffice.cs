// Stand-in: the back office replacement, the client caches over it and the logic service that cancels
// advices. A small in-process back office loaded from one XML data file (BackOffice.xml); every answer is
// computed from its data and the request. The real back office and client caches can't be had.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using O.BizCommon.Cache;
using O.BizCommon.EquityCache;
using O.Common.GlobalContext;
using O.Common.Public;
using Stubs;

namespace O.BizCommon.Cache
{
    public interface IStockCache
    {
        string ReportCode { get; }
        int MarketNo { get; }
    }

    public interface IClientCacheReader
    {
        NeeqStockCache NeeqStock { get; }
        ClientCache<Advise> Advise { get; }
        ClientCache<AdviseStock> AdviseStock { get; }
        ClientCache<Entrust> NeeqEntrust { get; }
    }
}

namespace O.BizCommon.EquityCache
{
    public interface INeeqStockCache : IStockCache
    {
        char TransferMode { get; }
    }

    public interface ISpotPositionCache : IStockCache
    {
        int AssetNo { get; }
        long Amount { get; }
    }
}

namespace Stubs
{
    public class Record
    {
        public Record Copy() => (Record)MemberwiseClone();
    }

    public class Asset
    {
        [XmlAttribute] public int AssetNo { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public decimal Cash { get; set; }
        [XmlAttribute] public decimal Frozen { get; set; }
        public decimal Available => Cash - Frozen;
    }

    public class Stock : Record, INeeqStockCache
    {
        [XmlAttribute] public string ReportCode { get; set; }
        [XmlAttribute] public int MarketNo { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute("TransferMode")] public string Mode { get; set; }
        [XmlAttribute] public decimal BidPrice { get; set; }
        [XmlAttribute] public long BidVolume { get; set; }
        [XmlAttribute] public decimal AskPrice { get; set; }
        [XmlAttribute] public long AskVolume { get; set; }
        public char TransferMode => Mode[0];
    }

    public class Position : ISpotPositionCache
    {
        [XmlAttribute] public int AssetNo { get; set; }
        [XmlAttribute] public string ReportCode { get; set; }
        [XmlAttribute] public int MarketNo { get; set; }
        [XmlAttribute] public long Amount { get; set; }
        [XmlAttribute] public long Frozen { get; set; }
        public long Available => Amount - Frozen;
    }

    /// <summary>A declared quotation; Direction 1 buys, 2 sells.</summary>
    public class Quotation
    {
        [XmlAttribute] public string AgreeNo { get; set; }
        [XmlAttribute] public string ReportCode { get; set; }
        [XmlAttribute] public int MarketNo { get; set; }
        [XmlAttribute] public int Direction { get; set; }
        [XmlAttribute] public decimal Price { get; set; }
        [XmlAttribute] public long Amount { get; set; }
    }

    public class Advise : Record
    {
        [XmlAttribute] public int AdviseId { get; set; }
        [XmlAttribute] public bool Cancelled { get; set; }
        public string Status => Cancelled ? "已撤销" : "有效";
    }

    /// <summary>A stock line of an advice.</summary>
    public class AdviseStock : Record
    {
        [XmlAttribute] public int AdviseId { get; set; }
        [XmlAttribute] public int FundId { get; set; }
        [XmlAttribute] public int AssetId { get; set; }
        [XmlAttribute] public int CombiId { get; set; }
        [XmlAttribute] public string ReportCode { get; set; }
        [XmlAttribute] public string Direction { get; set; }
        [XmlAttribute] public decimal Amount { get; set; }
        [XmlAttribute] public decimal Price { get; set; }
    }

    /// <summary>An order; Status "1" is pending, "8" dealt.</summary>
    public class Entrust : Record
    {
        [XmlAttribute] public int EntrustNo { get; set; }
        [XmlAttribute] public int AssetNo { get; set; }
        [XmlAttribute] public string ReportCode { get; set; }
        [XmlAttribute] public int MarketNo { get; set; }
        [XmlAttribute] public int Direction { get; set; }
        [XmlAttribute] public decimal Price { get; set; }
        [XmlAttribute] public long Amount { get; set; }
        [XmlAttribute] public string AgreeNo { get; set; }
        [XmlAttribute] public long DealAmount { get; set; }
        [XmlAttribute] public string Status { get; set; }
    }

    public class Deal
    {
        [XmlAttribute] public int DealNo { get; set; }
        [XmlAttribute] public int EntrustNo { get; set; }
        [XmlAttribute] public int AssetNo { get; set; }
        [XmlAttribute] public string ReportCode { get; set; }
        [XmlAttribute] public int Direction { get; set; }
        [XmlAttribute] public decimal Price { get; set; }
        [XmlAttribute] public long Amount { get; set; }
    }

    public class BackOffice
    {
        /// <summary>While closed, the back office refuses advice cancels as a whole.</summary>
        [XmlAttribute] public bool Closed { get; set; }
        [XmlElement("Asset")] public List<Asset> Assets { get; set; } = new List<Asset>();
        [XmlElement("Stock")] public List<Stock> Stocks { get; set; } = new List<Stock>();
        [XmlElement("Position")] public List<Position> Positions { get; set; } = new List<Position>();
        [XmlElement("Quotation")] public List<Quotation> Quotations { get; set; } = new List<Quotation>();
        [XmlElement("Advise")] public List<Advise> Advises { get; set; } = new List<Advise>();
        [XmlElement("AdviseStock")] public List<AdviseStock> AdviseStocks { get; set; } = new List<AdviseStock>();
        [XmlElement("Entrust")] public List<Entrust> Entrusts { get; set; } = new List<Entrust>();
        [XmlElement("Deal")] public List<Deal> Deals { get; set; } = new List<Deal>();

        /// <summary>The attached back office, or an empty one when none is attached.</summary>
        public static BackOffice Current => GContext.Get<BackOffice>() ?? new BackOffice();

        public static BackOffice Load(string path)
        {
            using (var stream = File.OpenRead(path))
                return (BackOffice)new XmlSerializer(typeof(BackOffice)).Deserialize(stream);
        }

        /// <summary>Accepts the order ('1') and freezes its cash or shares, or refuses it ('5') with the reason.</summary>
        public char PlaceOrder(Entrust order, out string reason)
        {
            Asset asset = Assets.Find(a => a.AssetNo == order.AssetNo);
            Position position = Positions.Find(p => p.AssetNo == order.AssetNo && p.ReportCode == order.ReportCode && p.MarketNo == order.MarketNo);
            reason = null;
            if (order.Price <= 0 || order.Amount <= 0)
                reason = "委托价格和数量须大于零";
            else if (asset == null)
                reason = "资产单元不存在";
            else if (!Stocks.Exists(s => s.ReportCode == order.ReportCode && s.MarketNo == order.MarketNo))
                reason = "证券代码不存在";
            else if (order.Direction == 1 && asset.Available < order.Price * order.Amount)
                reason = "可用资金不足";
            else if (order.Direction == 2 && (position == null || position.Available < order.Amount))
                reason = "可用数量不足";
            if (reason != null)
                return '5';
            if (order.Direction == 1)
                asset.Frozen += order.Price * order.Amount;
            else
                position.Frozen += order.Amount;
            order.EntrustNo = Entrusts.Count == 0 ? 1 : Entrusts.Max(e => e.EntrustNo) + 1;
            order.Status = "1";
            Entrusts.Add(order);
            return '1';
        }
    }

    /// <summary>A client cache: a snapshot of one back office table.</summary>
    public class ClientCache<T> where T : Record
    {
        private readonly Func<BackOffice, List<T>> table;

        public ClientCache(Func<BackOffice, List<T>> table)
        {
            this.table = table;
            RefreshFromServer();
        }

        public List<T> Items { get; private set; }

        /// <summary>Takes a fresh snapshot from the back office.</summary>
        public void RefreshFromServer() => Items = table(BackOffice.Current).Select(r => (T)r.Copy()).ToList();
    }

    public class NeeqStockCache : ClientCache<Stock>
    {
        public NeeqStockCache() : base(b => b.Stocks) { }

        /// <summary>The stock of that code and market, or null.</summary>
        public INeeqStockCache GetPK(string reportCode, int marketNo, bool reserved = true) =>
            Items.Find(s => s.ReportCode == reportCode && s.MarketNo == marketNo);
    }

    public class ClientCacheReader : IClientCacheReader
    {
        public NeeqStockCache NeeqStock { get; } = new NeeqStockCache();
        public ClientCache<Advise> Advise { get; } = new ClientCache<Advise>(b => b.Advises);
        public ClientCache<AdviseStock> AdviseStock { get; } = new ClientCache<AdviseStock>(b => b.AdviseStocks);
        public ClientCache<Entrust> NeeqEntrust { get; } = new ClientCache<Entrust>(b => b.Entrusts);
    }
}

namespace O.Common.LogicServiceEQ
{
    public class LSControllerEQ
    {
        public LSCALLER_股转交易_股转投资建议撤销 LS_股转交易_股转投资建议撤销 { get; } = new LSCALLER_股转交易_股转投资建议撤销();
    }

    public class jy_osecupubadviseid
    {
        public int AdviseId { get; set; }
    }

    public class jy_osecupubadvisecancel
    {
        public int AdviseId { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
    }

    public class LSINPUT_股转交易_股转投资建议撤销
    {
        public List<jy_osecupubadviseid> JyOexchangebizEntrustSerialNo { get; } = new List<jy_osecupubadviseid>();
    }

    public class LSOUTPUT_股转交易_股转投资建议撤销
    {
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public List<jy_osecupubadvisecancel> JyOexchangebizSparamCancelout { get; } = new List<jy_osecupubadvisecancel>();
    }

    public class LSCALLER_股转交易_股转投资建议撤销
    {
        private const int FuncNo = 91301;

        /// <summary>
        /// Cancels each advice in the back office: a positive ErrorNo when it is not found or already cancelled.
        /// An empty call, or any call while the back office is closed, is refused as a whole.
        /// </summary>
        public LSOUTPUT_股转交易_股转投资建议撤销 Call(LSINPUT_股转交易_股转投资建议撤销 input, int timeout)
        {
            BackOffice backOffice = GContext.Get<BackOffice>();
            if (backOffice == null)
                throw new ServiceCallerException(FuncNo, -1, "后台未连接", null, 0, 0, "") { FuncName = "股转投资建议撤销" };
            var output = new LSOUTPUT_股转交易_股转投资建议撤销();
            if (input.JyOexchangebizEntrustSerialNo.Count == 0)
            {
                output.ErrorNo = 1;
                output.ErrorInfo = "未指定投资建议";
                return output;
            }
            if (backOffice.Closed)
            {
                output.ErrorNo = 2;
                output.ErrorInfo = "后台已闭市";
            }
            foreach (jy_osecupubadviseid id in input.JyOexchangebizEntrustSerialNo)
            {
                var item = new jy_osecupubadvisecancel { AdviseId = id.AdviseId };
                Advise advise = backOffice.Advises.Find(a => a.AdviseId == id.AdviseId);
                if (backOffice.Closed)
                {
                    // refused as a whole above: no advice is touched
                }
                else if (advise == null)
                {
                    item.ErrorNo = 101;
                    item.ErrorInfo = "投资建议不存在";
                }
                else if (advise.Cancelled)
                {
                    item.ErrorNo = 102;
                    item.ErrorInfo = "投资建议已撤销";
                }
                else
                    advise.Cancelled = true;
                output.JyOexchangebizSparamCancelout.Add(item);
            }
            return output;
        }
    }
}
