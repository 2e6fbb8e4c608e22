using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens the menus as the host does and reaches into them as a user's eye and hand would.</summary>
static class Menus
{
    public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.xml");

    /// <summary>The host's window with the menu, shown, on a fresh back office of the data file.</summary>
    public static Form Open(string menu, string data = null)
    {
        Form window = Host.Program.Open(menu, data ?? Data);
        window.Show();
        Application.DoEvents();
        return window;
    }

    /// <summary>The view that the menu hosts.</summary>
    public static Control View(this Form window) => window.Controls[0].Controls[0];

    public static T Find<T>(this Control root) => root.FindAll<T>().First();

    public static IEnumerable<T> FindAll<T>(this Control root) =>
        root.Controls.Cast<Control>().SelectMany(c => c is T found ? new[] { found }.Concat(c.FindAll<T>()) : c.FindAll<T>());

    public static T Get<T>(this object owner, string field) =>
        (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

    public static object Call(this object owner, string method, params object[] args) =>
        owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

    public static List<T> Rows<T>(this DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();

    public static void DoubleClickRow(this DataGridView grid, int row) => grid.Call("OnCellDoubleClick", new DataGridViewCellEventArgs(0, row));

    /// <summary>Reads, then closes, each modal window that opens while the action runs; gives their count.</summary>
    public static int Modals(Action action, Action<Form> read = null)
    {
        var seen = new List<Form>();
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !seen.Contains(f));
                if (modal == null)
                    return;
                seen.Add(modal);
                read?.Invoke(modal);
                modal.Close();
            };
            timer.Start();
            action();
        }
        return seen.Count;
    }

    public static void WaitFor(Func<bool> condition)
    {
        for (DateTime end = DateTime.Now.AddSeconds(7); !condition() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
            Application.DoEvents();
    }
}
