// Stand-in for the shop scale's network library (KarinWirelessAPI): the scale is a device that can't be
// had here. No scale is reached: each scale is an in-memory one, named by its address, holding the products
// and invoices that tests put into ScaleMemory; the calls answer from it through the same events as the
// device would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace KarinWirelessAPI
{
    public enum ResponseType { Ok, NoProduct, Error }

    /// <summary>How a product is sold: by weight or by number.</summary>
    public enum ProductType { Weight, Number }

    public class ProductModel
    {
        public int ProductId { get; set; }
        public int FactorId { get; set; }
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";
        public string Name2 { get; set; } = "";
        public string ScaleIp { get; set; } = "";
        /// <summary>0 sold by number, 1 by weight.</summary>
        public int Type { get; set; }
        public ResponseType Response { get; set; }
    }

    public class SendingModel
    {
        public string ScaleIp { get; set; } = "";
        public string ScalePort { get; set; } = "";
    }

    public class WeighmentModel
    {
        public DateTime dateTime { get; set; }
        public int weighmentType { get; set; }
        public decimal weight { get; set; }
    }

    /// <summary>An invoice the scale printed.</summary>
    public class FactorModel
    {
        public string ScaleName { get; set; } = "";
        public string ScaleIp { get; set; } = "";
        public SendingModel SendingModel { get; set; } = new SendingModel();
        public string Barcode { get; set; } = "";
        public string Code { get; set; } = "";
        public string FactorDate { get; set; } = "";
        public string FactorTime { get; set; } = "";
        public int FactorNumber { get; set; }
        public int MemoryNumber { get; set; }
        public long FactorSum { get; set; }
        public List<WeighmentModel> weighmentListForFactor { get; set; } = new List<WeighmentModel>();

        // The same values under the names the older callers use.
        public string scaleName { get => ScaleName; set => ScaleName = value; }
        public string scaleIp { get => ScaleIp; set => ScaleIp = value; }
        public string scalePort { get => SendingModel.ScalePort; set => SendingModel.ScalePort = value; }
    }

    public class Prices
    {
        public int RowNumber { get; set; }
        public int ScaleItemNo { get; set; }
        public long UnitPrice { get; set; }
        public long RetailPrice { get; set; }
        public long LandingPrice { get; set; }
    }

    public class KarinClient
    {
        public string Ip { get; set; } = "";
        public string Port { get; set; } = "";
    }

    /// <summary>What one scale holds: set by tests, read by the calls.</summary>
    public class ScaleMemory
    {
        public static readonly Dictionary<string, ScaleMemory> Scales = new Dictionary<string, ScaleMemory>();

        public string Name { get; set; } = "";
        public List<ProductModel> Products { get; } = new List<ProductModel>();
        public List<FactorModel> UnreadFactors { get; } = new List<FactorModel>();

        public static ScaleMemory Of(string ip)
        {
            lock (Scales)
            {
                if (!Scales.TryGetValue(ip ?? "", out ScaleMemory m))
                    Scales[ip ?? ""] = m = new ScaleMemory { Name = ip };
                return m;
            }
        }
    }

    /// <summary>The connection part: the clients (scales) connected and their events.</summary>
    public class Karin_BasicOperations
    {
        public delegate void GetDateTime(string scaleName, string scaleIp, string dateTime);
        public delegate void ConnectKarinClient(string scaleIp, string scalePort);
        public delegate void ConnectedKarinClient(string scaleIp, string scalePort);
        public delegate void DisconnectKarinClient(string scaleIp, string scalePort);

        public event GetDateTime OnGetDateTime;
        public event ConnectKarinClient OnConnectKarinClient;
        public event ConnectedKarinClient OnConnectedKarinClient;
        public event DisconnectKarinClient OnDisconnectKarinClient;

        public List<KarinClient> Clients { get; } = new List<KarinClient>();

        public bool IsConnected(string ip) => Clients.Any(c => c.Ip == ip);

        public void Connect(string ip, int timeout, int port)
        {
            OnConnectKarinClient?.Invoke(ip, port.ToString());
            if (!IsConnected(ip))
                Clients.Add(new KarinClient { Ip = ip, Port = port.ToString() });
            OnConnectedKarinClient?.Invoke(ip, port.ToString());
        }

        public void ClearAllMemory(string ip, int timeout)
        {
            ScaleMemory m = ScaleMemory.Of(ip);
            m.Products.Clear();
            m.UnreadFactors.Clear();
            RaiseClearAll(m.Name, ip);
        }

        public void ClearMemoryByNumber(string ip, int timeout, string memoryNumber)
        {
            ScaleMemory m = ScaleMemory.Of(ip);
            m.Products.RemoveAll(p => p.FactorId.ToString() == memoryNumber);
            RaiseClearByNumber(m.Name, ip, memoryNumber);
        }

        /// <summary>Closes the connections to every scale.</summary>
        protected void DisconnectAll()
        {
            foreach (var c in Clients.ToList())
                OnDisconnectKarinClient?.Invoke(c.Ip, c.Port);
            Clients.Clear();
        }

        internal virtual void RaiseClearAll(string name, string ip) { }
        internal virtual void RaiseClearByNumber(string name, string ip, string number) { }
        protected void RaiseDateTime(string name, string ip) => OnGetDateTime?.Invoke(name, ip, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

        public virtual void UnRegisterEvent()
        {
            OnGetDateTime = null; OnConnectKarinClient = null; OnConnectedKarinClient = null; OnDisconnectKarinClient = null;
        }
    }

    public class Karin : Karin_BasicOperations, IDisposable
    {
        public new delegate void ClearAllMemory(string scaleName, string scaleIp);
        public new delegate void ClearMemoryByNumber(string scaleName, string scaleIp, string memoryNumber);
        public delegate void DeliveredProductToKarinClient(string scaleName, string scaleIp, ProductModel product);
        public delegate void GetFactorFromScale(string scaleName, string scaleIp, FactorModel factor);
        public delegate void GetProductFromScale(string scaleName, string scaleIp, List<ProductModel> productList);

        /// <summary>The callback for an invoice under the older callers' name; it stands for a
        /// <see cref="GetFactorFromScale"/>.</summary>
        public sealed class GetFactorFromScaleDelegate
        {
            readonly GetFactorFromScale callback;
            public GetFactorFromScaleDelegate(GetFactorFromScale callback) { this.callback = callback; }
            public static implicit operator GetFactorFromScale(GetFactorFromScaleDelegate d) => d.callback;
        }

        public event ClearAllMemory OnClearAllMemory;
        public event ClearMemoryByNumber OnClearMemoryByNumber;
        public event DeliveredProductToKarinClient OnDeliveredProductToKarinClient;
        public event GetFactorFromScale OnGetFactorFromScale;
        public event GetProductFromScale OnGetProductFromScale;

        /// <summary>The prices to send to the scales.</summary>
        public List<Prices> PriceList { get; } = new List<Prices>();

        /// <summary>Connects to the scale at ip and port and reads its unread invoices.</summary>
        public void StartApplication(string ip, int port)
        {
            Connect(ip, 5000, port);
            GetFactor(ip, 5000);
        }

        public new void GetDateTime(string ip, int timeout) => RaiseDateTime(ScaleMemory.Of(ip).Name, ip);

        /// <summary>Raises OnGetProductFromScale with the scale's products, or one item answering NoProduct.</summary>
        public void GetProduct(string ip, int timeout)
        {
            ScaleMemory m = ScaleMemory.Of(ip);
            var list = m.Products.ToList();
            if (list.Count == 0)
                list.Add(new ProductModel { ScaleIp = ip, Response = ResponseType.NoProduct });
            OnGetProductFromScale?.Invoke(m.Name, ip, list);
        }

        /// <summary>Raises OnGetFactorFromScale once for each invoice not read before.</summary>
        public void GetFactor(string ip, int timeout)
        {
            ScaleMemory m = ScaleMemory.Of(ip);
            List<FactorModel> factors;
            lock (m.UnreadFactors)
            {
                factors = m.UnreadFactors.ToList();
                m.UnreadFactors.Clear();
            }
            foreach (var f in factors)
            {
                if (string.IsNullOrEmpty(f.ScaleIp)) f.ScaleIp = ip;
                OnGetFactorFromScale?.Invoke(m.Name, ip, f);
            }
        }

        internal override void RaiseClearAll(string name, string ip) => OnClearAllMemory?.Invoke(name, ip);
        internal override void RaiseClearByNumber(string name, string ip, string number) => OnClearMemoryByNumber?.Invoke(name, ip, number);

        public override void UnRegisterEvent()
        {
            base.UnRegisterEvent();
            OnClearAllMemory = null; OnClearMemoryByNumber = null; OnDeliveredProductToKarinClient = null;
            OnGetFactorFromScale = null; OnGetProductFromScale = null;
        }

        public void Dispose()
        {
            DisconnectAll();
            UnRegisterEvent();
        }
    }
}
