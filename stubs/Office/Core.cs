// Stand-in for Office's ribbon interfaces (Microsoft.Office.Core), which only Office provides.
// The host (stubs/WordHost) and the tests hand RibbonControl to the ribbon's callbacks.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    /// <summary>A ribbon control as Office hands it to a callback: its id from the ribbon XML.</summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}

// Stand-in for the VSTO ribbon namespace, which the add-in's files import; it needs one type to exist.
namespace Microsoft.Office.Tools.Ribbon
{
    public abstract class RibbonBase
    {
    }
}

// Stand-in for VSTO's add-in base: the host raises Startup and Shutdown and asks for the ribbon.
namespace Microsoft.Office.Tools
{
    using System;

    public abstract class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        public Microsoft.Office.Core.IRibbonExtensibility GetRibbon()
        {
            return CreateRibbonExtensibilityObject();
        }

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }
    }
}
