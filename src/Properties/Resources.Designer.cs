namespace O.Menu.Trade.NEEQ.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static string CancelAdviseErr
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(0x60), resourceCulture);
            }
        }

        internal static string CancelAdviseFailed
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(130), resourceCulture);
            }
        }

        internal static string CancelAdviseSuccess
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(170), resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("O.Menu.Trade.NEEQ.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string ServiceErrorPrefix
        {
            get
            {
                return ResourceManager.GetString(StringTable.Get(0xd4), resourceCulture);
            }
        }
    }
}
