/*
 * Declares local generic Action and Func delegate types in SelnoDex.Common. SelnoDex.Core.Common
 * adds a three-level LogType enum and the handler signature for network status changes.
 */
using System;
using System.Diagnostics;
using log4net;
using System.Windows.Forms;

namespace SelnoDex.Common
{
    /// <summary>
    /// These delegates share names and arities with the System ones, so a file that imports both
    /// namespaces must qualify the name.
    /// </summary>
    public delegate void Action<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

    public delegate void Action<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

    public delegate void Action<T1, T2>(T1 arg1, T2 arg2);

    public delegate void Action();

    public delegate TResult Func<out TResult>();

    public delegate TResult Func<in T, out TResult>(T arg);

    public delegate TResult Func<in T1, in T2, out TResult>(T1 arg1, T2 arg2);

    public delegate TResult Func<in T1, in T2, in T3, out TResult>(T1 arg1, T2 arg2, T3 arg3);

    public delegate TResult Func<in T1, in T2, in T3, in T4, out TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
}

namespace SelnoDex.Core.Common
{
    /// <summary>
    /// Declaration order gives Debug 0, Info 1 and Error 2.
    /// </summary>
    public enum LogType
    {
        Debug,
        Info,
        Error,
    }
    public delegate void NetworkStatusChangedHandler(object sender, NetworkStatusChangedArgs e);
}
