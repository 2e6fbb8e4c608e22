// Stand-in host: the part of the trading client that loads a menu, and no more. It attaches the back
// office replacement, registers the services, docks the named menu in a window, refreshes it on F5,
// closes the plug-in with the window and shows an unhandled UI exception in a message box.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using O.BizCommon.Cache;
using O.BizControl.BaseControl;
using O.Common.GlobalContext;
using O.Common.LogicServiceEQ;
using Stubs;

namespace Host
{
    public static class Program
    {
        /// <summary>Host.exe NEEQTradeView|NEEQAdviseView [data file]</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "错误");
            Application.Run(Open(args[0], args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.xml")));
        }

        /// <summary>Attaches the back office of the data file (none when there is no such file) and opens the menu in a window.</summary>
        public static Form Open(string menuName, string dataFile)
        {
            GContext.Register(File.Exists(dataFile) ? BackOffice.Load(dataFile) : null);
            GContext.Register<IClientCacheReader>(new ClientCacheReader());
            GContext.Register(new LSControllerEQ());

            var menu = (OMenuBase)Activator.CreateInstance(Assembly.Load("O.Menu.Trade.NEEQ").GetType("O.Menu.Trade.NEEQ." + menuName, true));
            menu.Dock = DockStyle.Fill;
            var window = new Form { Text = menuName, Size = new Size(1320, 720), KeyPreview = true };
            window.Controls.Add(menu);
            window.KeyDown += (sender, e) => { if (e.KeyCode == Keys.F5) menu.RefreshData(); };
            window.FormClosed += (sender, e) => menu.ClosePlugin();
            return window;
        }
    }
}
