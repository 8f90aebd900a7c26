using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Host;
using Xunit;

// The settings and the clipboard are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalsaDex.Tests
{
    /// <summary>
    /// Joins the plugin to the host stand-in's API object over the example collection, with every
    /// setting that the plugin reads set first.
    /// </summary>
    static class PluginHost
    {
        public static CollectionApi Api()
        {
            return new CollectionApi(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Collection.xml"));
        }

        public static TalsaDexMain Load(CollectionApi api, string customXml)
        {
            Reset(customXml);
            TalsaDexMain plugin = new TalsaDexMain();
            plugin.Load(api);
            return plugin;
        }

        public static void Reset(string customXml)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Properties.Settings settings = Properties.Settings.Default;
            settings.DoUpgrade = false;
            settings.ShowTalsaDex = settings.ShowTradingPosterDVDP = settings.ShowWhatYaGot = settings.ShowImageTag = settings.ShowCustom = true;
            settings.CustomXML = customXml;
            settings.CustomHeader = settings.CustomBody = settings.CustomDivider = settings.CustomFooter = "";
            settings.RepeatCustomDivider = 3;
        }

        public static string CustomCode(string name, string header, string body, string divider, int repeat, string footer)
        {
            return new clsCustomCode { Name = name, Header = header, Body = body, Divider = divider, RepeatDivider = repeat, Footer = footer }.GetXML();
        }
    }
}
