/*
 * Event data holding whether the network is available, fixed at construction.
 */
using System;

namespace SelnoDex.Core.Common
{
    public class NetworkStatusChangedArgs : EventArgs
    {
        public NetworkStatusChangedArgs(bool isAvailable) 
        { 
            IsAvailable = isAvailable;
        }
        public bool IsAvailable { get; }
    }
}
