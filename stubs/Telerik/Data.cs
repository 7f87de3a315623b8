// Stand-in for Telerik UI for WinForms: the event types of the data namespaces and the theme
// component. The handlers only learn that something changed, so the arguments carry nothing.
using System;
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public class NotifyCollectionChangedEventArgs : EventArgs
    {
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// A designer component naming the theme; it does nothing.
    /// </summary>
    public class Windows8Theme : Component
    {
    }
}
