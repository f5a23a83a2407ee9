// Stand-in for the host's dispatchers, which can't be had here: an action handed to
// BeginInvoke runs later on another thread, and the call returns at once.
using System;
using System.Threading;

namespace Microsoft.LightSwitch.Threading
{
    public interface IDispatcher
    {
        void BeginInvoke(Action action);
    }

    public interface IDispatcherObject
    {
        IDispatcher Dispatcher { get; }
    }

    public class Dispatcher : IDispatcher
    {
        public void BeginInvoke(Action action)
        {
            ThreadPool.QueueUserWorkItem(state => action());
        }
    }
}
