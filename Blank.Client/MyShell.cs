using System;
using System.ComponentModel.Composition;
using Microsoft.LightSwitch.Runtime;

namespace Blank
{
    /// <summary>
    /// The shell that the host loads under "Blank:MyShell"; its view is MyShellView.
    /// </summary>
    [Export(typeof(IShell))]
    [Shell(BlankModule.MyShell.GlobalName)]
    internal class MyShell : IShell
    {
        public string Name
        {
            get { return BlankModule.MyShell.GlobalName; }
        }

        public Uri ShellUri
        {
            get { return new Uri("/Blank.Client;component/MyShellView.xaml", UriKind.Relative); }
        }
    }
}
