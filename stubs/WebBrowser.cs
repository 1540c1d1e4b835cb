// Stand-in browser engine, not a browser: Mono's WebBrowser control loads this assembly
// (mono-webkit, class Mono.WebKit.WebBrowser) when MONO_BROWSER_ENGINE=webkit is set, as this
// machine has no engine of its own. It fetches and draws nothing; it keeps the address that the
// control navigates to and gives it back as the document's Url. The page title stays empty.
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        string address;
        readonly INavigation navigation;
        readonly IDocument document;

        public WebBrowser()
        {
            navigation = (INavigation)new Stand(typeof(INavigation), this).GetTransparentProxy();
            document = (IDocument)new Stand(typeof(IDocument), this).GetTransparentProxy();
        }

        public bool Initialized { get { return true; } }
        public bool Load(IntPtr handle, int width, int height) { return true; }
        public INavigation Navigation { get { return navigation; } }
        // No document until the first navigation.
        public IDocument Document { get { return address == null ? null : document; } }

        public IWindow Window { get { return null; } }
        public bool Offline { get; set; }
        public void Activate() { }
        public void Deactivate() { }
        public void ExecuteScript(string script) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }

        public event AlertEventHandler Alert { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event LoadCommitedEventHandler LoadCommited { add { } remove { } }
        public event LoadFinishedEventHandler LoadFinished { add { } remove { } }
        public event LoadStartedEventHandler LoadStarted { add { } remove { } }
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event NodeEventHandler MouseDoubleClick { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event NavigationRequestedEventHandler NavigationRequested { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }

        /// <summary>
        /// INavigation and IDocument: Go(url) keeps the address, Url reads it back, and every other
        /// member does nothing and returns its default.
        /// </summary>
        class Stand : RealProxy
        {
            readonly WebBrowser browser;

            public Stand(Type type, WebBrowser browser) : base(type)
            {
                this.browser = browser;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                object result = returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null;

                if (call.MethodName == "Go" && call.InArgs[0] is string)
                {
                    string url = ((string)call.InArgs[0]).Trim();
                    // An address that names no scheme is taken as http, as a browser does.
                    browser.address = Uri.IsWellFormedUriString(url, UriKind.Absolute) ? url : "http://" + url;
                }
                else if (call.MethodName == "get_Url")
                {
                    result = browser.address;
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
