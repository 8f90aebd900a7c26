// Stands in for the host program's API object: it serves the plugin the profiles of a collection
// file (stubs/Collection.xml shows its form) and keeps the events, menu entries and toolbar
// buttons that the plugin registers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Invelos.DVDProfilerPlugin;

namespace Host
{
    public class MenuEntry
    {
        public string Token, Path, Caption, GlyphCaption, Hint;
        public int ActionID;
        public byte[] LargeGlyph, SmallGlyph;
    }

    public class CollectionApi : IDVDProfilerAPI
    {
        private readonly List<Profile> Profiles = new List<Profile>();
        public readonly List<int> Events = new List<int>();
        public readonly List<MenuEntry> MenuEntries = new List<MenuEntry>();
        public readonly Dictionary<string, List<string>> Toolbars = new Dictionary<string, List<string>>();
        public string[] Flagged;
        public string Displayed;
        private readonly XmlDocument collection = new XmlDocument();
        private int lastToken;

        public CollectionApi(string collectionFile)
        {
            collection.Load(collectionFile);
            foreach (XmlElement profile in collection.DocumentElement.SelectNodes("Profile")) Profiles.Add(new Profile(profile));
            Flagged = collection.DocumentElement.GetAttribute("Flagged").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Displayed = collection.DocumentElement.GetAttribute("Displayed");
        }

        public void RegisterForEvent(int EventType)
        {
            Events.Add(EventType);
        }

        public string RegisterMenuItem(int FormID, int MenuID, string ParentMenuName, string MenuItemName, int ActionID)
        {
            MenuEntry entry = new MenuEntry { Token = "menu" + (++lastToken), Path = ParentMenuName, Caption = MenuItemName, ActionID = ActionID };
            MenuEntries.Add(entry);
            return entry.Token;
        }

        public void SetMenuGlyph(string MenuToken, byte[] LargeGlyph, byte[] SmallGlyph, string Caption, string Hint)
        {
            MenuEntry entry = MenuEntries.First(e => e.Token == MenuToken);
            entry.LargeGlyph = LargeGlyph;
            entry.SmallGlyph = SmallGlyph;
            entry.GlyphCaption = Caption;
            entry.Hint = Hint;
        }

        public void AssignMenuItemToToolbar(string MenuToken, string ToolbarName, bool ShowCaption)
        {
            if (!Toolbars.ContainsKey(ToolbarName)) Toolbars[ToolbarName] = new List<string>();
            Toolbars[ToolbarName].Add(MenuToken);
        }

        public void RemoveMenuItemFromToolbar(string MenuToken, string ToolbarName)
        {
            if (Toolbars.ContainsKey(ToolbarName)) Toolbars[ToolbarName].Remove(MenuToken);
        }

        public void UnregisterMenuItem(string MenuToken)
        {
            MenuEntries.RemoveAll(e => e.Token == MenuToken);
        }

        public object GetFlaggedProfileIDs()
        {
            return Profiles.Select(p => p.GetProfileID()).Where(id => Flagged.Contains(id)).ToArray();
        }

        public IDVDInfo GetDisplayedDVD()
        {
            IDVDInfo displayed;
            DVDByProfileID(out displayed, Displayed, 0, 0);
            return displayed;
        }

        public void DVDByProfileID(out IDVDInfo DVDInfo, string ProfileID, int CollectionType, int Options)
        {
            DVDInfo = Profiles.FirstOrDefault(p => p.GetProfileID() == ProfileID);
        }

        public string GetDescriptionByConstant(int ConstantType, int ConstantValue, int Options)
        {
            XmlElement constant = (XmlElement)collection.DocumentElement.SelectSingleNode(string.Format("Constant[@Type='{0}' and @Value='{1}']", ConstantType, ConstantValue));
            return constant == null ? "" : constant.GetAttribute("Description");
        }
    }

    /// <summary>
    /// One profile of the collection file. Each getter reads its own attribute or element.
    /// </summary>
    public class Profile : IDVDInfo
    {
        private static readonly DateTime NoDate = new DateTime(1899, 12, 30);
        private readonly XmlElement profile;

        public Profile(XmlElement profile)
        {
            this.profile = profile;
        }

        private string Text(string name) { return profile.GetAttribute(name); }
        private bool Flag(string name) { return Text(name) == "true"; }
        private string[] Words(string name) { return Text(name).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries); }
        private int Number(string name) { return Text(name) == "" ? 0 : int.Parse(Text(name), CultureInfo.InvariantCulture); }
        private DateTime Date(string name) { return Text(name) == "" ? NoDate : DateTime.Parse(Text(name), CultureInfo.InvariantCulture); }
        // The host keeps amounts in ten-thousandths of the currency unit.
        private int Amount(string name) { return Text(name) == "" ? 0 : (int)(decimal.Parse(Text(name), CultureInfo.InvariantCulture) * 10000); }
        private string Element(string name) { XmlNode node = profile.SelectSingleNode(name); return node == null ? null : node.InnerText; }

        public string GetProfileID() { return Text("ID"); }
        public string GetTitle() { return Text("Title"); }
        public string GetOriginalTitle() { return Text("OriginalTitle"); }
        public string GetEdition() { return Text("Edition"); }

        public void GetMediaTypes(out bool DVD, out bool HDDVD, out bool BluRay, out bool UltraHD)
        {
            string[] media = Words("Media");
            DVD = media.Contains("DVD");
            HDDVD = media.Contains("HDDVD");
            BluRay = media.Contains("BluRay");
            UltraHD = media.Contains("UHD");
        }

        // Region 0 stands for all regions.
        public bool GetRegionByID(int Region) { return Words("Regions").Contains(Region.ToString()); }

        public void GetBDRegions(out bool A, out bool B, out bool C)
        {
            string[] regions = Words("BDRegions");
            A = regions.Contains("A");
            B = regions.Contains("B");
            C = regions.Contains("C");
        }

        public DateTime GetDVDReleaseDate() { return Date("ReleaseDate"); }
        public DateTime GetPurchaseDate() { return Date("PurchaseDate"); }
        public bool GetFormatAnamorphic() { return Flag("Anamorphic"); }
        public bool GetFormatWidescreen() { return Flag("Widescreen"); }
        public bool GetFormatFullFrame() { return Flag("FullFrame"); }
        public bool GetFormatPanScan() { return Flag("PanScan"); }
        public string GetAspectRatio() { return Text("AspectRatio"); }
        public string GetFormattedGenres() { return Text("Genres"); }
        public string GetFormattedRating() { return Text("Rating"); }
        public string GetRatingDescription() { return Text("RatingDetails"); }
        public int GetProductionYear() { return Number("ProductionYear"); }
        public int GetRuntime() { return Number("Runtime"); }
        public int GetPurchasePriceValue() { return Amount("PurchasePrice"); }
        public int GetSRPValue() { return Amount("SRP"); }
        public string GetPurchasePlace() { return Text("PurchasePlace"); }
        public string GetPurchasePlaceWebsite() { return Text("PurchasePlaceWebsite"); }
        public string GetOverview() { return Element("Overview"); }
        public string GetNotes() { return Element("Notes"); }

        public int GetCountryOfOrigin(int Index)
        {
            string[] countries = Words("CountriesOfOrigin");
            return Index < countries.Length ? int.Parse(countries[Index]) : 0;
        }

        public string GetMyLinksXML()
        {
            XmlNodeList links = profile.SelectNodes("MyLink");
            if (links.Count == 0) return null;
            XmlDocument myLinks = new XmlDocument();
            myLinks.LoadXml("<MyLinks/>");
            foreach (XmlElement link in links)
            {
                XmlElement entry = myLinks.CreateElement("L");
                entry.SetAttribute("D", link.GetAttribute("D"));
                entry.SetAttribute("URL", link.GetAttribute("URL"));
                myLinks.DocumentElement.AppendChild(entry);
            }
            return myLinks.OuterXml;
        }
    }
}
