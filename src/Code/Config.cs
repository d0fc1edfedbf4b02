/*
 * Each method takes its arguments as object, casts them to the type the call needs and forwards to
 * one framework or Config call, so an argument of the wrong type throws InvalidCastException at
 * the cast. NoInlining keeps every wrapper as a separate call. The setters only change the
 * in-memory Properties.Settings values, and SaveSettings must follow for them to last. Every
 * AcquireMonitor, and every TryAcquireMonitor that returns true, needs one ReleaseMonitor on the
 * same object from the same thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace WeChat.Code
{
    public partial class Config
    {
        /// <summary>
        /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
        /// lock on b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseMonitor(object b) => Monitor.Exit(b);

        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or inaccessible path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object b) => File.Exists((string) b);

        /// <summary>
        /// File.GetAttributes throws FileNotFoundException for a missing file, so FileExists can be
        /// checked first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileAttributes GetFileAttributes(object b) => File.GetAttributes((string) b);

        /// <summary>
        /// c replaces the whole attribute set, so to clear one flag such as ReadOnly, read the
        /// current attributes, mask that flag out and pass the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileAttributes(object b, FileAttributes c) =>
            File.SetAttributes((string) b, c);

        /// <summary>
        /// This returns null once the reader is at the end of its input, which tells a read loop to
        /// stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLineFrom(object b) => ((TextReader)b).ReadLine();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b) => ((IDisposable)b).Dispose();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteConfigPair(object b, object c) =>
            SaveConfig((string) b, (string) c);

        /// <summary>
        /// A Hashtable enumerates DictionaryEntry items in no set order, and MoveNext throws if the
        /// table changes during enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableEnumerator(object b) => ((Hashtable)b).GetEnumerator();

        /// <summary>
        /// Current is valid only after MoveNextItem has returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object b) => ((IEnumerator)b).Current;

        /// <summary>
        /// HttpUtility.UrlEncode turns spaces into "+" and escapes reserved characters, so "a
        /// b&amp;c" becomes "a+b%26c".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UrlEncodeText(object b) => System.Web.HttpUtility.UrlEncode((string)b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLineTo(object b, object c) => ((TextWriter)b).WriteLine((string)c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object b) => ((IEnumerator)b).MoveNext();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFullSiteId(object b, object c) =>
            ((Properties.Settings) b).FullSiteID = (string) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserName(object b, object c) => ((Properties.Settings) b).UserName = (string) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProxyAddress(object b, object c) =>
            ((Properties.Settings) b).ProxyAddress = (string) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProxyPort(object b, int value) => ((Properties.Settings) b).ProxyPort = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProxyUsername(object b, object c) =>
            ((Properties.Settings) b).ProxyUsername = (string) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProxyPassword(object b, object c) =>
            ((Properties.Settings) b).ProxyPassword = (string) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProxyDomain(object b, object c) =>
            ((Properties.Settings) b).ProxyDomain = (string) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseProxy(object b, bool value) => ((Properties.Settings) b).UseProxy = value;

        /// <summary>
        /// Save persists the current values of the settings; changes made through the setters are
        /// lost when the process exits unless this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveSettings(object b) => ((System.Configuration.SettingsBase)b).Save();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AcquireMonitor(object b) => Monitor.Enter(b);

        /// <summary>
        /// c is a timeout in milliseconds, where 0 makes one attempt without waiting; on false the
        /// lock is not held and ReleaseMonitor must not be called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryAcquireMonitor(object b, int c) => Monitor.TryEnter(b, c);
    }
}
