/*
 * Stand-in for the CefSharp browser (a renderer, not rebuilt here): the old API the program calls,
 * Cef.Initialize/Shutdown and a WinForms ChromiumWebBrowser that renders nothing but keeps the
 * address, the HTML, the title and the objects it was given.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CefSharp
{
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static bool Initialize()
        {
            IsInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }

    public interface IWebBrowser
    {
        string Address { get; }
        string Title { get; }
    }

    public interface IContextMenuParams
    {
    }

    public interface IMenuHandler
    {
        bool OnBeforeContextMenu(IWebBrowser browser, IContextMenuParams parameters);
    }

    public class TitleChangedEventArgs : EventArgs
    {
        public string Title { get; private set; }

        public TitleChangedEventArgs(string title)
        {
            Title = title;
        }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : System.Windows.Forms.Control, IWebBrowser
    {
        private readonly Dictionary<string, object> jsObjects = new Dictionary<string, object>();
        private string title = string.Empty;

        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        /// <summary>The HTML of the page last given to LoadHtml.</summary>
        public string Html { get; private set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value ?? string.Empty;
                TitleChanged?.Invoke(this, new TitleChangedEventArgs(title));
            }
        }

        public IMenuHandler MenuHandler { get; set; }

        public IDictionary<string, object> JsObjects => jsObjects;

        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public void Load(string url)
        {
            Address = url;
        }

        public void LoadHtml(string html, string url)
        {
            Html = html;
            Address = url;
            Match m = Regex.Match(html ?? string.Empty, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                Title = m.Groups[1].Value;
            }
        }

        public void RegisterJsObject(string name, object objectToBind)
        {
            jsObjects[name] = objectToBind;
        }
    }
}
