// Stand-in for the client's common libraries (global context, threading, public types), the split
// container enums of its control library and the grid library's display-text event: written from this
// project's callers, since the real ones can't be had.
using System;
using System.Collections.Generic;

namespace O.Common.GlobalContext
{
    /// <summary>The host registers its services here; the menus read them back by type.</summary>
    public static class GContext
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static void Register<T>(T service) => services[typeof(T)] = service;

        public static T Get<T>() => services.TryGetValue(typeof(T), out object service) ? (T)service : default(T);
    }
}

namespace O.Common.Thread
{
    /// <summary>Handed to a refresh; NeedStop tells it to give up.</summary>
    public class AsyncContext
    {
        private readonly Func<bool> needStop;

        public AsyncContext(Func<bool> needStop) => this.needStop = needStop;

        public bool NeedStop => needStop();
    }

    public enum AutoRunGroup { Fund, HighRectangle }

    [AttributeUsage(AttributeTargets.Method)]
    public class AutoRunGroupAttribute : Attribute
    {
        public AutoRunGroupAttribute(AutoRunGroup group) { }
    }
}

namespace O.Common.Public
{
    public class ServiceCallerException : Exception
    {
        public ServiceCallerException(int funcNo, int errorNo, string errorInfo, Exception inner, int reserved1, int reserved2, string reserved3)
            : base(errorInfo, inner)
        {
            FuncNo = funcNo;
            ErrorInfo = errorInfo;
        }

        public int FuncNo { get; }
        public string ErrorInfo { get; }
        public string FuncName { get; set; }
    }

    /// <summary>Names a cache the menu needs; the stand-in host holds the whole back office, so it is declared only.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MenuRequiredCacheAttribute : Attribute
    {
        public MenuRequiredCacheAttribute(string cache, string filter = null) { }
    }
}

namespace HSUCF.Controls.SplitContainer
{
    public enum CollapsePanel { None, Panel1 }

    public enum hsSpliterPanelState { Expanded, Double }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class GridColumn
    {
        public string FieldName { get; set; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }
}
