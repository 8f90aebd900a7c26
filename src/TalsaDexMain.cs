/*
 * Turns the flagged DVD Profiler profiles into forum markup and copies that markup to the
 * clipboard. When no profile is flagged, it uses the displayed profile instead. Load keeps the
 * host API, then builds or reads the custom templates from settings XML. LoadMenu then registers a
 * menu and toolbar item for each enabled output and keeps the returned tokens so UnloadMenu can
 * remove them later. HandleEvent sends menu clicks by action ID to HandleMenuClick, which calls
 * one string generator per profile, and rebuilds the menu after the preferences dialog is
 * accepted. The static COM functions add the class to the host's plugin category.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;

using Invelos.DVDProfilerPlugin;

namespace TalsaDex
{
    [Guid("B55D3C18-3875-4d3c-99E9-D5DF048F6FC4")]
    [ComVisibleAttribute(true)]
    public partial class TalsaDexMain : IDVDProfilerPlugin, IDVDProfilerPluginInfo
    {
        #region "Class variables"

        /// <summary>
        /// Each token holds the value RegisterMenuItem returned for that output. An empty string
        /// means the item is not registered, which is how UnloadMenu decides what to remove.
        /// </summary>
        private string MenuTokenWhatYaGot = "";
        private string MenuTokenImageTag = "";
        private string MenuTokenTradingPoster = "";
        private string MenuTokenTradingPosterDVDP = "";

        /// <summary>
        /// Kept parallel to CustomCodes: the token at index i belongs to the template at index i,
        /// which was registered with action ID cMenuAIDCustom + i.
        /// </summary>
        private List<string> MenuTokenCustom = new List<string>();

        /// <summary>
        /// Set in Load and used by every menu and generator method, so none of them may run before
        /// Load.
        /// </summary>
        private IDVDProfilerAPI DVDProfilerAPI;

        /// <summary>
        /// Custom templates in settings order. A position in this list is also part of a menu
        /// action ID, so the order must match the order used when LoadMenu ran.
        /// </summary>
        private List<clsCustomCode> CustomCodes = new List<clsCustomCode>();

        // Menu Constants
        private const Int32 cMenuAIDWhatYaGot = 1;
        /// <summary>
        /// The built-in action IDs must stay below cMenuAIDCustom, because every ID from
        /// cMenuAIDCustom upward is read as a custom template index.
        /// </summary>
        private const Int32 cMenuAIDImageTag = 2;
        private const Int32 cMenuAIDTradingPoster = 3;
        private const Int32 cMenuAIDTradingPosterDVDP = 4;
        /// <summary>
        /// The first custom template gets 5, the second 6, and so on. HandleMenuClick subtracts
        /// this value to find the template again.
        /// </summary>
        private const Int32 cMenuAIDCustom = 5;

        // Event Constants
        private const Int32 cEventMenuItemSelected = 100;
        /// <summary>
        /// Compared against the event type in HandleEvent. Load registers only this event
        /// explicitly.
        /// </summary>
        private const Int32 cEventPreferencesPanelSelected = 101;

        #endregion

        #region "Import"

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetParent(int child, int parent);

        #endregion

        #region "InputBox"

        public static string InputBox(string prompt, string title, string defaultValue)
        {
            // Shows a modal prompt prefilled with defaultValue and returns whatever the dialog
            // left in InputResponse once it closes.
            InputBoxDlg.InputBoxDialog inputBoxDialog = new InputBoxDlg.InputBoxDialog();
            inputBoxDialog.FormPrompt = prompt;
            inputBoxDialog.FormCaption = title;
            inputBoxDialog.DefaultValue = defaultValue;
            inputBoxDialog.ShowDialog();
            string response = inputBoxDialog.InputResponse;
            inputBoxDialog.Close();
            return response;
        }

        #endregion

        #region "Construtor"

        /// <summary>
        /// Runs the settings upgrade at most once: after Upgrade, DoUpgrade is cleared and saved,
        /// so later constructions skip this block.
        /// </summary>
        public TalsaDexMain()
        {
            // Check if Upgrade needed / if yes, do the upgrade
            if (Properties.Settings.Default.DoUpgrade == true)
            {
                // Upgrade brings earlier stored setting values into the current settings before
                // anything reads them.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.DoUpgrade = false;
                Properties.Settings.Default.Save();
            }
        }

        #endregion

        #region "IDVDProfilerPlugin"

        /// <summary>
        /// The host calls this with its API object. Every later call to DVDProfilerAPI relies on
        /// this assignment.
        /// </summary>
        public void Load(IDVDProfilerAPI DVDProAPI)
        {

            // Copy API object
            DVDProfilerAPI = DVDProAPI;

            // Register options page
            DVDProfilerAPI.RegisterForEvent(cEventPreferencesPanelSelected);

            // Check if Custom Code XML exists / if no, add, and if custom codes are pressent in Settings. clone them
            if (Properties.Settings.Default.CustomXML == "")
            {
                // With no stored XML yet, starts an empty CustomCodes root so the settings always
                // hold a valid document after this branch.
                XmlDocument temp = new XmlDocument();
                temp.LoadXml("<CustomCodes/>");
                if (Properties.Settings.Default.CustomBody != "")
                {
                    // The single-template settings are wrapped into one entry named Custom 1, so a
                    // template saved in the older settings survives the move to the XML list.
                    clsCustomCode clscc = new clsCustomCode();
                    clscc.Name = "Custom 1";
                    clscc.Header = Properties.Settings.Default.CustomHeader;
                    clscc.Body = Properties.Settings.Default.CustomBody;
                    clscc.Divider = Properties.Settings.Default.CustomDivider;
                    clscc.RepeatDivider = Properties.Settings.Default.RepeatCustomDivider;
                    clscc.Footer = Properties.Settings.Default.CustomFooter;
                    XmlDocumentFragment xmldocfragTemp = temp.CreateDocumentFragment();
                    // The template's own XML is inserted as a fragment under the root, in the same
                    // form LoadCustomCodes reads back.
                    xmldocfragTemp.InnerXml = clscc.GetXML();
                    temp.DocumentElement.AppendChild(xmldocfragTemp);
                    // Added to the list directly, because this branch does not call
                    // LoadCustomCodes.
                    CustomCodes.Add(clscc);
                }
                // Saving here means the next Load takes the else branch and reads the XML instead.
                Properties.Settings.Default.CustomXML = temp.OuterXml;
                Properties.Settings.Default.Save();
            }
            else
            {
                LoadCustomCodes();
            }

            // Runs last, because LoadMenu reads CustomCodes to name and number the custom menu
            // items.
            LoadMenu();        
        }

        /// <summary>
        /// Rebuilds CustomCodes from the CustomXML setting, one entry per CustomCode child of the
        /// root element, in document order.
        /// </summary>
        private void LoadCustomCodes()
        {
            // Read custom codes from settings XML
            XmlDocument customXml = new XmlDocument();
            // Kept so that a template part made only of whitespace comes back as it was saved.
            customXml.PreserveWhitespace = true;
            // Cleared first so a reload after the preferences dialog replaces the list instead of
            // appending duplicates.
            CustomCodes.Clear();
            customXml.LoadXml(Properties.Settings.Default.CustomXML);
            clsCustomCode clscc;
            foreach (XmlNode customNode in customXml.DocumentElement.SelectNodes("CustomCode"))
            {
                clscc = new clsCustomCode();
                // Each template parses its own element from the node's outer XML.
                clscc.SetXML(customNode.OuterXml);
                CustomCodes.Add(clscc);
            }
        }

        /// <summary>
        /// Re-registers every menu item that the Show settings enable. Each item goes under
        /// Collection\Flagged with its action ID, a large and small glyph, and a toolbar entry.
        /// </summary>
        private void LoadMenu()
        {
            // Remove existing menu entries first
            UnloadMenu();

            // Converts the resource images to the byte arrays that SetMenuGlyph takes, large glyph
            // first and small glyph second.
            ImageConverter converter = new ImageConverter();

            if (Properties.Settings.Default.ShowTalsaDex)
            {
                // The returned token is stored so UnloadMenu can later remove this item from the
                // toolbar and the host.
                MenuTokenTradingPoster = DVDProfilerAPI.RegisterMenuItem(0, 0, "Collection\\Flagged", "Trading Poster EVDEFEN", cMenuAIDTradingPoster);
                DVDProfilerAPI.SetMenuGlyph(MenuTokenTradingPoster, (byte[])converter.ConvertTo(Properties.Resources.TradingPosterLarge, typeof(byte[])), (byte[])converter.ConvertTo(Properties.Resources.TradingPosterSmall, typeof(byte[])), "Trading Poster", "Copy Trading Poster code for flagged profiles to clipboard");
                DVDProfilerAPI.AssignMenuItemToToolbar(MenuTokenTradingPoster, "LordeTec", true);
            }

            if (Properties.Settings.Default.ShowTradingPosterDVDP)
            {
                MenuTokenTradingPosterDVDP = DVDProfilerAPI.RegisterMenuItem(0, 0, "Collection\\Flagged", "Trading Poster (de)", cMenuAIDTradingPosterDVDP);
                DVDProfilerAPI.SetMenuGlyph(MenuTokenTradingPosterDVDP, (byte[])converter.ConvertTo(Properties.Resources.TradingPosterDVDPLarge, typeof(byte[])), (byte[])converter.ConvertTo(Properties.Resources.TradingPosterDVDPSmall, typeof(byte[])), "Trading Poster (de)", "Copy Trading Poster code for www.dvdprofiler-forum.de for flagged profiles to clipboard");
                DVDProfilerAPI.AssignMenuItemToToolbar(MenuTokenTradingPosterDVDP, "LordeTec", true);
            }

            if (Properties.Settings.Default.ShowWhatYaGot)
            {
                MenuTokenWhatYaGot = DVDProfilerAPI.RegisterMenuItem(0, 0, "Collection\\Flagged", "WhatYaGot", cMenuAIDWhatYaGot);
                DVDProfilerAPI.SetMenuGlyph(MenuTokenWhatYaGot, (byte[])converter.ConvertTo(Properties.Resources.WhatYaGotLarge, typeof(byte[])), (byte[])converter.ConvertTo(Properties.Resources.WhatYaGotSmall, typeof(byte[])), "WhatYaGot", "Copy WhatYaGot tags for flagged profiles to clipboard");
                DVDProfilerAPI.AssignMenuItemToToolbar(MenuTokenWhatYaGot, "LordeTec", true);
            }

            if (Properties.Settings.Default.ShowImageTag)
            {
                MenuTokenImageTag = DVDProfilerAPI.RegisterMenuItem(0, 0, "Collection\\Flagged", "Image Tag", cMenuAIDImageTag);
                DVDProfilerAPI.SetMenuGlyph(MenuTokenImageTag, (byte[])converter.ConvertTo(Properties.Resources.ImageTagLarge, typeof(byte[])), (byte[])converter.ConvertTo(Properties.Resources.ImageTagSmall, typeof(byte[])), "Image Tag", "Copy Image tags for flagged profiles to clipboard");
                DVDProfilerAPI.AssignMenuItemToToolbar(MenuTokenImageTag, "LordeTec", true);
            }

            // Registers one item per custom template. For example, the third template is named
            // after its Name and sends action ID 5 + 2 = 7.
            if (Properties.Settings.Default.ShowCustom)
            {
                // Cleared so the token list lines up index for index with CustomCodes.
                MenuTokenCustom.Clear();
                for (int i = 0; i < CustomCodes.Count; i++)
                {
                    string token = DVDProfilerAPI.RegisterMenuItem(0, 0, "Collection\\Flagged", CustomCodes[i].Name, cMenuAIDCustom + i);
                    MenuTokenCustom.Add(token);
                    DVDProfilerAPI.SetMenuGlyph(token, (byte[])converter.ConvertTo(Properties.Resources.CustomLarge, typeof(byte[])), (byte[])converter.ConvertTo(Properties.Resources.CustomSmall, typeof(byte[])), CustomCodes[i].Name, "Copy custom Trading Poster code for flagged profiles to clipboard");
                    DVDProfilerAPI.AssignMenuItemToToolbar(token, "LordeTec", true);
                }
            }
        }

        /// <summary>
        /// Removes each registered item from the toolbar and then unregisters it. Tokens are reset
        /// to empty, so a second call does nothing and LoadMenu can start over without duplicates.
        /// </summary>
        private void UnloadMenu()
        {
            // Remove all registered menu entries
            if (MenuTokenWhatYaGot != "")
            {
                DVDProfilerAPI.RemoveMenuItemFromToolbar(MenuTokenWhatYaGot, "LordeTec");
                DVDProfilerAPI.UnregisterMenuItem(MenuTokenWhatYaGot);
                MenuTokenWhatYaGot = "";
            }
            if (MenuTokenImageTag != "")
            {
                DVDProfilerAPI.RemoveMenuItemFromToolbar(MenuTokenImageTag, "LordeTec");
                DVDProfilerAPI.UnregisterMenuItem(MenuTokenImageTag);
                MenuTokenImageTag = "";
            }
            if (MenuTokenTradingPoster != "")
            {
                DVDProfilerAPI.RemoveMenuItemFromToolbar(MenuTokenTradingPoster, "LordeTec");
                DVDProfilerAPI.UnregisterMenuItem(MenuTokenTradingPoster);
                MenuTokenTradingPoster = "";
            }
            if (MenuTokenTradingPosterDVDP != "")
            {
                DVDProfilerAPI.RemoveMenuItemFromToolbar(MenuTokenTradingPosterDVDP, "LordeTec");
                DVDProfilerAPI.UnregisterMenuItem(MenuTokenTradingPosterDVDP);
                MenuTokenTradingPosterDVDP = "";
            }
            // Custom tokens are removed as a group, and the list is cleared so it matches the next
            // LoadMenu.
            if (MenuTokenCustom.Count != 0)
            {
                foreach (string token in MenuTokenCustom)
                {
                    DVDProfilerAPI.RemoveMenuItemFromToolbar(token, "LordeTec");
                    DVDProfilerAPI.UnregisterMenuItem(token);
                }
                MenuTokenCustom.Clear();
            }
        }

        /// <summary>
        /// Called by the host on shutdown. It removes every menu and toolbar item this plugin
        /// added.
        /// </summary>
        public void Unload()
        {
            UnloadMenu();
        }

        /// <summary>
        /// The plugin API version reported to the host.
        /// </summary>
        public int GetPluginAPIVersion()
        {
            return 5;
        }

        public string GetName()
        {
            return "Trading Poster EVDEFEN";
        }

        public string GetDescription()
        {
            // The host shows this HTML as the plugin description.
            String description = "<html><head><style type='text/css'> body { margin: 10px; font: 10pt Arial; text-align: justify; }";
            description += " p { margin: 0.5em auto }</style></head><body>";
            description += "<p>" + "Generates different Trading Poster type tags for flagged profiles" + "</p>";
            description += "</body></html>";
            return description;
        }

        public string GetAuthorName()
        {
            return "LordeTec";
        }

        public string GetAuthorWebsite()
        {
            return "http://www.lordetec.de";
        }

        public int GetVersionMajor()
        {
            // Major and minor versions come from the assembly version, so changing the assembly
            // version changes what the host reports.
            return this.GetType().Assembly.GetName().Version.Major;
        }

        public int GetVersionMinor()
        {
            return this.GetType().Assembly.GetName().Version.Minor;
        }
        #endregion

        #region "Event Handler"

        /// <summary>
        /// For menu events, EventData carries the action ID that LoadMenu registered, cast to int.
        /// </summary>
        public void HandleEvent(int EventType, object EventData)
        {
            frmSettings FrmSettings;

            // Select the right action for the given event
            switch (EventType)
            {
                case cEventMenuItemSelected:
                    HandleMenuClick((int)EventData);
                    break;

                case cEventPreferencesPanelSelected:
                    // After OK, the custom codes are reloaded before the menu, because LoadMenu
                    // names and numbers custom items from CustomCodes. The menu is rebuilt so
                    // changed Show settings take effect. Cancel leaves everything as it was.
                    FrmSettings = new frmSettings();
                    if (FrmSettings.ShowDialog() == DialogResult.OK)
                    {
                        LoadCustomCodes();
                        LoadMenu();
                    }
                    // The dialog is disposed on both paths, since ShowDialog does not free a modal
                    // form.
                    FrmSettings.Dispose();
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// Every case follows the same pattern: build one block per flagged profile, fall back to
        /// the displayed profile when none is flagged, then replace the clipboard text with the
        /// result.
        /// </summary>
        private void HandleMenuClick(int MenuEventID)
        {
            // Handler for menu clicks

            switch (MenuEventID)
            {
                case cMenuAIDWhatYaGot: // Whatcha Got

                    // WhatYaGot rows are wrapped in one table, opened here and closed after the
                    // last row.
                    string WhatYaGot = "[table]";
                    Clipboard.Clear();

                    Array AllFlaggedProfileIDs1 = (Array)DVDProfilerAPI.GetFlaggedProfileIDs();
                    for (int i = 0; i < AllFlaggedProfileIDs1.Length; i++)
                    {
                        WhatYaGot += GetWhatYouGotString(AllFlaggedProfileIDs1.GetValue(i).ToString());
                    }
                    // With nothing flagged, the displayed profile is used so the command still
                    // produces output.
                    if (AllFlaggedProfileIDs1.Length == 0)
                    {
                        WhatYaGot += GetWhatYouGotString(DVDProfilerAPI.GetDisplayedDVD().GetProfileID());
                    }
                    WhatYaGot += "[/table]";
                    Clipboard.SetText(WhatYaGot);
                    break;

                case cMenuAIDImageTag: // Image tags

                    Array AllFlaggedProfileIDs2 = (Array)DVDProfilerAPI.GetFlaggedProfileIDs();

                    string ImageTags = "";
                    for (int i = 0; i < AllFlaggedProfileIDs2.Length; i++)
                    {
                        string ProfileID = AllFlaggedProfileIDs2.GetValue(i).ToString();
                        // The cover folder is the first two characters of the profile ID. For
                        // example, an ID starting with 07 gives folder 07 and file name ID plus
                        // f.jpg. Each tag ends in a newline.
                        ImageTags = ImageTags + "[img]http://www.invelos.com/mpimages/" + ProfileID.Substring(0, 2).ToString() + "/" + ProfileID + "f.jpg[/img]\n";
                    }
                    Clipboard.Clear();
                    if (AllFlaggedProfileIDs2.Length == 0)
                    {
                        string ProfileID = DVDProfilerAPI.GetDisplayedDVD().GetProfileID();
                        ImageTags = ImageTags + "[img]http://www.invelos.com/mpimages/" + ProfileID.Substring(0, 2).ToString() + "/" + ProfileID + "f.jpg[/img]\n";
                    }
                    Clipboard.SetText(ImageTags);
                    break;
 
                case cMenuAIDTradingPoster: // Trading Poster

                    Array AllFlaggedProfileIDs = (Array)DVDProfilerAPI.GetFlaggedProfileIDs();

                    string TradingPosterString = "";
                    for (int i = 0; i < AllFlaggedProfileIDs.Length; i++)
                    {
                        string MyProfileID = AllFlaggedProfileIDs.GetValue(i).ToString();
                        // One poster block per profile, each followed by a newline.
                        TradingPosterString = TradingPosterString + GetTradingPosterString(MyProfileID) + "\n";
                    }
                    Clipboard.Clear();
                    if (AllFlaggedProfileIDs.Length == 0)
                    {
                        string MyProfileID = DVDProfilerAPI.GetDisplayedDVD().GetProfileID();
                        TradingPosterString = TradingPosterString + GetTradingPosterString(MyProfileID) + "\n";
                    }
                    Clipboard.SetText(TradingPosterString);
                   break;

                case cMenuAIDTradingPosterDVDP: // Trading Poster DE

                    Array AllFlaggedProfileIDs3 = (Array)DVDProfilerAPI.GetFlaggedProfileIDs();

                    // All German-layout blocks go inside one fc wrapper, closed only when the text
                    // is set to the clipboard.
                    string TradingPosterDVDPString = "[fc]";
                    for (int i = 0; i < AllFlaggedProfileIDs3.Length; i++)
                    {
                        string MyProfileID = AllFlaggedProfileIDs3.GetValue(i).ToString();
                        TradingPosterDVDPString = TradingPosterDVDPString + GetTradingPosterDVDPString(MyProfileID);
                    }
                    Clipboard.Clear();
                    if (AllFlaggedProfileIDs3.Length == 0)
                    {
                        string MyProfileID = DVDProfilerAPI.GetDisplayedDVD().GetProfileID();
                        TradingPosterDVDPString = TradingPosterDVDPString + GetTradingPosterDVDPString(MyProfileID);
                    }
                    Clipboard.SetText(TradingPosterDVDPString + "[/fc]");
                    break;

                default: // Custom

                     Array AllFlaggedProfileIDs4 = (Array)DVDProfilerAPI.GetFlaggedProfileIDs();

                    // The template is found by subtracting cMenuAIDCustom from the action ID. For
                    // example, ID 7 selects CustomCodes[2].
                    clsCustomCode clscc = CustomCodes[MenuEventID - cMenuAIDCustom];

                    string CustomString = clscc.Header;
                    int RepeatDivider = clscc.RepeatDivider;
                    
                    for (int i = 0; i < AllFlaggedProfileIDs4.Length; i++)
                    {
                        // The divider is written before the items at index 0, RepeatDivider, 2 ×
                        // RepeatDivider, and so on. For example, with RepeatDivider 3 and seven
                        // profiles, it comes before items 0, 3 and 6. A value of 0 turns dividers
                        // off, and the displayed-profile fallback gets no divider.
                        if ((RepeatDivider != 0) && (i % RepeatDivider == 0))
                        {
                            CustomString = CustomString + clscc.Divider;
                        }

                        string MyProfileID = AllFlaggedProfileIDs4.GetValue(i).ToString();
                        CustomString = CustomString + GetCustomString(MyProfileID, clscc.Body) + "\n";
                    }
                    Clipboard.Clear();
                    if (AllFlaggedProfileIDs4.Length == 0)
                    {
                        string MyProfileID = DVDProfilerAPI.GetDisplayedDVD().GetProfileID();
                        CustomString = CustomString + GetCustomString(MyProfileID, clscc.Body) + "\n";
                    }
                    // Output is the header, then each body and divider, then the footer.
                    Clipboard.SetText(CustomString + clscc.Footer);
                    break;
            }
        }
        #endregion

        #region "Code Generator"

        #region "Whatcha Got"

        /// <summary>
        /// Builds one two-cell table row: the cover image in the first cell, and the media logo,
        /// bold title and optional purchase place in the second.
        /// </summary>
        private string GetWhatYouGotString(string profileId)
        {
            // Get Boxset
            IDVDInfo box;
            // Fills box with the profile's data. Everything after this reads from box.
            DVDProfilerAPI.DVDByProfileID(out box, profileId, 1032, 0);

            // ## Image part

            // Create [tr] and [td] tags
            string WhatYaGot = "[tr][td][img]http://www.invelos.com/mpimages/" + profileId.Substring(0, 2).ToString() + "/" + profileId + "f.jpg[/img][/td]\n";

            // Media Type logos
            WhatYaGot += "[td][img]http://www.invelos.com/images/";
            bool isDVD, isHDDVD, isBluRay, isUHD;
            box.GetMediaTypes(out isDVD, out isHDDVD, out isBluRay, out isUHD);
            // Only one logo is chosen, in the order Ultra HD, Blu-ray, HD DVD, DVD. With no media
            // type set, the image tag holds only the folder path.
            if (isUHD) WhatYaGot += "UHDLogo.png";
            else if (isBluRay) WhatYaGot += "BluRayLogo.png";
            else if (isHDDVD) WhatYaGot += "HDDVDLogo.png";
            else if (isDVD) WhatYaGot += "DVDLogo.png";

            // get original title or (if empty) local title 
            string safeTitle = box.GetOriginalTitle();
            // Falls back to the local title when the original title is null or empty.
            if (String.IsNullOrEmpty(safeTitle)) safeTitle = box.GetTitle();

            // close tag and add title
            WhatYaGot += "[/img][b]" + safeTitle + "[/b] ";

            // get purchase place or (if empty) don't add it
            string place = box.GetPurchasePlace();
            // Adds the place in parentheses, for example (Store), and adds nothing when it is null
            // or empty.
            if (!String.IsNullOrEmpty(place)) WhatYaGot = WhatYaGot + "(" + place + ")";

            // finis tags
            WhatYaGot += "\n\n\n[/td][/tr]\n";
            return WhatYaGot;
        }

        #endregion

        #region "Trading Poster"

        /// <summary>
        /// Builds one poster block in DIV markup. It contains the cover by profile ID, the title,
        /// regions, release date, format with aspect ratio, and one media logo.
        /// </summary>
        private string GetTradingPosterString(string ProfileID)
        {
            // Get box
            IDVDInfo box;
            DVDProfilerAPI.DVDByProfileID(out box, ProfileID, 1536, 0);

            // Declare output variable
            string tradingPoster = "";

            // Get Media Types
            bool dvd, hdDvd, bluRay, uhd;
            box.GetMediaTypes(out dvd, out hdDvd, out bluRay, out uhd);

            // Add Cover and Title
            tradingPoster = "[DIV][DIVLEFT][DVDIMG UPC=\"" + ProfileID + "\" LOCALITY=\"0\"/][/DIVLEFT][DIVLEFT MARGIN=\"10px\"][FONT COLOR=\"Navy\"][B]";
            tradingPoster += box.GetTitle() + "[/B][/FONT][/DIVLEFT][BR][BR][DIVLEFT MARGIN=\"10px\"]";

            // Add Regions
            string ActiveRegions = "";
            // DVD regions: region 0 means all. Otherwise regions 1 to 6 are listed. For example,
            // regions 2 and 4 give "2, 4, ", trimmed to "Regions 2, 4"; region 2 alone gives
            // "Region 2"; no region set gives "All Regions".
            if (dvd) // DVD -> dvd.invelos.com
            {
                if (box.GetRegionByID(0))
                {
                    tradingPoster += "All Regions";
                }
                else
                {
                    for (int i = 1; i < 7; i++)
                    {
                        if (box.GetRegionByID(i)) ActiveRegions = ActiveRegions + "" + i.ToString() + ", ";
                    }
                    if (ActiveRegions.Length == 0) ActiveRegions = "All";
                    else ActiveRegions = ActiveRegions.Substring(0, ActiveRegions.Length - 2);
                    if (ActiveRegions.Length == 1) tradingPoster = tradingPoster + "Region " + ActiveRegions;
                    else if (ActiveRegions == "All") tradingPoster += "All Regions"; 
                    else tradingPoster = tradingPoster + "Regions " + ActiveRegions;
                }
            }
            if (bluRay) // BD -> bd.invelos.com
            {
                bool rA, rB, rC;
                // Blu-ray regions are joined as letters without separators. A and B give "AB",
                // shown as "Regions AB". Only A gives "Region A". A DVD and Blu-ray combo starts
                // its own letters after the DVD regions, set off by " / ".
                ActiveRegions = "";
                // Between the DVD regions and the Blu-ray regions of a combo disc.
                if (dvd) tradingPoster += " / ";
                box.GetBDRegions(out rA, out rB, out rC);
                if (rA) ActiveRegions = ActiveRegions + "A";
                if (rB) ActiveRegions = ActiveRegions + "B";
                if (rC) ActiveRegions = ActiveRegions + "C";
                // No Blu-ray region set is shown as All Regions, and a single letter as Region.
                if (ActiveRegions.Length == 1) tradingPoster = tradingPoster + "Region " + ActiveRegions;
                else if (ActiveRegions.Length == 0) tradingPoster += "All Regions";
                else tradingPoster = tradingPoster + "Regions " + ActiveRegions;
            }

            // Add DVD Release
            tradingPoster = tradingPoster + "[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Released: " + GetDateString(box.GetDVDReleaseDate());
            tradingPoster += "[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]";


            // Add Format Info
            if (box.GetFormatAnamorphic()) tradingPoster += "Anamorphic ";
            else if (box.GetFormatWidescreen()) tradingPoster += "Widescreen ";
            else if (box.GetFormatFullFrame()) tradingPoster += "Full Frame ";
            else if (box.GetFormatPanScan()) tradingPoster += "Pan & Scan ";
            tradingPoster = tradingPoster + box.GetAspectRatio() + " [/DIVLEFT][BR][BR][DIVLEFT MARGIN=\"10px\"]";

            // Add Media Logo
            if (uhd) tradingPoster += "[IMG SRC=\"/images/UHDLogo.png\"/]";
            else if (bluRay) tradingPoster += "[IMG SRC=\"/images/BluRayLogo.png\"/]";
            else if (hdDvd) tradingPoster += "[IMG SRC=\"/images/HDDVDLogo.png\"/]";
            else if (dvd) tradingPoster += "[IMG SRC=\"/images/DVDLogo.png\"/]";
            tradingPoster += "[/DIVLEFT][BR][/DIV]";

            return tradingPoster;
        }

        #endregion

        #region "Trading Poster DVDP"

        /// <summary>
        /// Builds the German forum layout with the same steps and order as GetTradingPosterString.
        /// It uses trade, DL and DLM tags, German labels, and a cover image named by profile ID on
        /// the forum's own image path.
        /// </summary>
        private string GetTradingPosterDVDPString(string ProfileID)
        {
            // Get box
            IDVDInfo box;
            DVDProfilerAPI.DVDByProfileID(out box, ProfileID, 1536, 0);

            // Declare output variable
            string tradingPoster = "";

            // Get Media Types
            bool dvd, hdDvd, bluRay, uhd;
            box.GetMediaTypes(out dvd, out hdDvd, out bluRay, out uhd);

            // Add Cover and Title
            tradingPoster = "[trade][DL][img]http://www.dvdprofiler-forum.de/images/cover/" + ProfileID + ".jpg[/img][/DL][DLM][color=darkblue][B]";
            tradingPoster += box.GetTitle() + "[/B][/color][/DLM]\n\n[DLM]";

            // Add Regions
            string ActiveRegions = "";
            // Same region rules as the English poster: region 0 or no region set gives Alle
            // Regionen, one region gives Region, several give Regionen.
            if (dvd) // DVD -> dvd.dvdprofiler-forum.de
            {
                if (box.GetRegionByID(0))
                {
                    tradingPoster += "Alle Regionen";
                }
                else
                {
                    for (int i = 1; i < 7; i++)
                    {
                        if (box.GetRegionByID(i)) ActiveRegions = ActiveRegions + "" + i.ToString() + ", ";
                    }
                    if (ActiveRegions.Length == 0) ActiveRegions = "All";
                    else ActiveRegions = ActiveRegions.Substring(0, ActiveRegions.Length - 2);
                    if (ActiveRegions.Length == 1) tradingPoster = tradingPoster + "Region " + ActiveRegions;
                    else if (ActiveRegions == "All") tradingPoster += "Alle Regionen"; 
                    else tradingPoster = tradingPoster + "Regionen " + ActiveRegions;
                }
            }
            if (bluRay) // BD -> bdprofiler-forum.de
            {
                bool rA, rB, rC;
                ActiveRegions = "";
                // Combo discs get the Blu-ray regions after a slash, as in the English layout.
                if (dvd) tradingPoster += " / ";
                box.GetBDRegions(out rA, out rB, out rC);
                if (rA) ActiveRegions = ActiveRegions + "A";
                if (rB) ActiveRegions = ActiveRegions + "B";
                if (rC) ActiveRegions = ActiveRegions + "C";
                if (ActiveRegions.Length == 1) tradingPoster = tradingPoster + "Region " + ActiveRegions;
                else if (ActiveRegions.Length == 0) tradingPoster += "Alle Regionen";
                else tradingPoster = tradingPoster + "Regionen " + ActiveRegions;
            }

            // Add DVD Release
            tradingPoster = tradingPoster + "[/DLM]\n[DLM]Veröffentlicht: " + GetDateString(box.GetDVDReleaseDate());
            tradingPoster += "[/DLM]\n[DLM]";


            // Add Format Info
            if (box.GetFormatAnamorphic()) tradingPoster += "Anamorph ";
            else if (box.GetFormatWidescreen()) tradingPoster += "Widescreen ";
            else if (box.GetFormatFullFrame()) tradingPoster += "Full Frame ";
            else if (box.GetFormatPanScan()) tradingPoster += "Pan & Scan ";
            // Two newlines separate the format line from the media logo line.
            tradingPoster = tradingPoster + box.GetAspectRatio() + "[/DLM]\n\n";

            // Add Media Logo
            if (uhd) tradingPoster += "[DLM][img]http://www.dvdprofiler-forum.de/images/UHDLogo.png[/img][/DLM]";
            else if (bluRay) tradingPoster += "[DLM][img]http://www.dvdprofiler-forum.de/images/BluRayLogo.png[/img][/DLM]";
            else if (hdDvd) tradingPoster += "[DLM][img]http://www.dvdprofiler-forum.de/images/HDDVDLogo.png[/img][/DLM]";
            else if (dvd) tradingPoster += "[DLM][img]http://www.dvdprofiler-forum.de/images/DVDLogo.png[/img][/DLM]";
            // Closes the trade tag opened at the start of this block.
            tradingPoster += "[/trade]";         

            return tradingPoster;
        }

        #endregion

        #region "Custom"

        /// <summary>
        /// Fills a custom template body for one profile by replacing TP_ placeholder text with
        /// profile values. Every occurrence of a placeholder is replaced, and text that is not a
        /// placeholder is left as it was.
        /// </summary>
        private string GetCustomString(string ProfileID, string Body)
        {
            // Get box
            IDVDInfo box;
            // Loads the profile into box before any placeholder is filled.
            DVDProfilerAPI.DVDByProfileID(out box, ProfileID, -1, 0);

            string CustomString = Body;

            // Get Media Types
            bool dvd, hdDvd, bluRay, uhd;
            box.GetMediaTypes(out dvd, out hdDvd, out bluRay, out uhd);

            // Replace simple codes
            CustomString = CustomString.Replace("TP_Title_FileName", RemoveInvalidFileCharachters(box.GetTitle()));
            CustomString = CustomString.Replace("TP_Title", box.GetTitle());

            string safeTitle = box.GetOriginalTitle();
            // Like WhatYaGot, an empty or null original title falls back to the local title.
            if ((safeTitle == "") || (safeTitle == null)) safeTitle = box.GetTitle();
            CustomString = CustomString.Replace("TP_OriginalTitle_FileName", RemoveInvalidFileCharachters(safeTitle));
            CustomString = CustomString.Replace("TP_OriginalTitle", safeTitle);

            CustomString = CustomString.Replace("TP_ProfileID", ProfileID);

            CustomString = CustomString.Replace("TP_ReleaseDate", GetDateString(box.GetDVDReleaseDate()));

            // Regions
            string ActiveRegions = "";
            string Regions = "";
            // Regions is built with the same DVD rules as the poster layouts and stays empty when
            // the disc is neither DVD nor Blu-ray.
            if (dvd) // DVD
            {
                if (box.GetRegionByID(0))
                {
                    Regions = "All Regions";
                }
                else
                {
                    for (int i = 1; i < 7; i++)
                    {
                        if (box.GetRegionByID(i)) ActiveRegions = ActiveRegions + "" + i.ToString() + ", ";
                    }
                    if (ActiveRegions.Length == 0) ActiveRegions = "All";
                    else ActiveRegions = ActiveRegions.Substring(0, ActiveRegions.Length - 2);
                    if (ActiveRegions.Length == 1) Regions = "Region " + ActiveRegions;
                    else if (ActiveRegions == "All") Regions = "All Regions";
                    else Regions = "Regions " + ActiveRegions;
                }
            }
            if (bluRay) // Blu-Ray
            {
                bool rA, rB, rC;
                // A DVD and Blu-ray combo gives the Blu-ray regions alone, like TP_MediaType.
                ActiveRegions = "";
                box.GetBDRegions(out rA, out rB, out rC);
                if (rA) ActiveRegions = ActiveRegions + "A";
                if (rB) ActiveRegions = ActiveRegions + "B";
                if (rC) ActiveRegions = ActiveRegions + "C";
                if (ActiveRegions.Length == 1) Regions = "Region " + ActiveRegions;
                else if (ActiveRegions.Length == 0) Regions = "All Regions";
                else Regions = "Regions " + ActiveRegions;
            }
            CustomString = CustomString.Replace("TP_Regions", Regions);

            // Format
            string Format = "";
            // First matching format wins, in the same order as the posters. No match leaves
            // TP_Format empty.
            if (box.GetFormatAnamorphic()) Format = "Anamorph";
            else if (box.GetFormatWidescreen()) Format = "Widescreen";
            else if (box.GetFormatFullFrame()) Format = "Full Frame";
            else if (box.GetFormatPanScan()) Format = "Pan & Scan";
            CustomString = CustomString.Replace("TP_Format", Format);

            CustomString = CustomString.Replace("TP_AspectRatio", box.GetAspectRatio());

            // MediaType
            string MediaType = "";
            // Later checks overwrite earlier ones, so the highest type wins. For example, a DVD
            // and Blu-ray combo gives Blu-ray.
            if (dvd) MediaType = "DVD";
            if (hdDvd) MediaType = "HDDVD";
            if (bluRay) MediaType = "Blu-ray";
            if (uhd) MediaType = "Ultra HD";
            CustomString = CustomString.Replace("TP_MediaType", MediaType);


            // Other tags
            CustomString = CustomString.Replace("TP_Genres", box.GetFormattedGenres());

            CustomString = CustomString.Replace("TP_RatingDetails", box.GetRatingDescription());
            CustomString = CustomString.Replace("TP_Rating", box.GetFormattedRating());
            // TP_ProductionYear is safe to replace after TP_PurchaseDate and TP_PurchasePrice
            // because these names do not contain one another.
            CustomString = CustomString.Replace("TP_ProductionYear", box.GetProductionYear().ToString());


            CustomString = CustomString.Replace("TP_PurchaseDate", GetDateString(box.GetPurchaseDate()));

             // Prices are divided by 10000 and formatted with the current culture. For example,
             // 129900 becomes 12.99.
             CustomString = CustomString.Replace("TP_PurchasePrice", (box.GetPurchasePriceValue() / 10000f).ToString());
            string place = box.GetPurchasePlaceWebsite();
            // Null places are turned into empty strings so the placeholder is removed rather than
            // left in the text.
            if (place == null) place = "";
            CustomString = CustomString.Replace("TP_PurchasePlaceURL", place);
            place = box.GetPurchasePlace();
            if (place == null) place = "";
            CustomString = CustomString.Replace("TP_PurchasePlace", place);


            CustomString = CustomString.Replace("TP_SRP", (box.GetSRPValue() / 10000f).ToString());
            CustomString = CustomString.Replace("TP_Runtime", box.GetRuntime().ToString());


            // Turns single-letter HTML tags into bracket tags. For example, "<b>x</b>" becomes
            // "[b]x[/b]". Longer tags such as <br> do not match and stay as they are.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("<(/?\\w)>");

            string Overview = box.GetOverview();
            // Null is turned into an empty string before the regex runs and before the placeholder
            // is replaced.
            if (Overview == null) Overview = "";
            string Overview_BBCode = r.Replace(Overview, "[$1]");
            CustomString = CustomString.Replace("TP_OverviewBBCode", Overview_BBCode);
            CustomString = CustomString.Replace("TP_Overview", Overview);

            string Notes = box.GetNotes();
            if (Notes == null) Notes = "";
            string Notes_BBCode = r.Replace(Notes, "[$1]");
            CustomString = CustomString.Replace("TP_NotesBBCode", Notes_BBCode);
            CustomString = CustomString.Replace("TP_Notes", Notes);

            CustomString = CustomString.Replace("TP_Edition", box.GetEdition());

            // Looks up the text for the first country of origin through the host API.
            CustomString = CustomString.Replace("TP_CountryOfOrigin", DVDProfilerAPI.GetDescriptionByConstant(9, box.GetCountryOfOrigin(0), 0));

            // Uses the same cover path rule as the Image Tag command: a folder named by the first
            // two ID characters, then the ID and f.jpg.
            CustomString = CustomString.Replace("TP_ImageURL", "http://www.invelos.com/mpimages/" + ProfileID.Substring(0, 2).ToString() + "/" + ProfileID + "f.jpg");
            // "Blu-ray" maps to "BluRayLogo.png" and "Ultra HD" to "UHDLogo.png".
            CustomString = CustomString.Replace("TP_MediaImageURL", "http://www.invelos.com/images/" + MediaType.Replace("Blu-ray", "BluRay").Replace("Ultra HD", "UHD") + "Logo.png");

            // Matches TP_MyLink(text) lazily up to the first closing parenthesis. The captured
            // text is the start of a link description.
            System.Text.RegularExpressions.Regex mylinkRgx = new System.Text.RegularExpressions.Regex("TP_MyLink\\((.*?)\\)");

            string MyLinks = box.GetMyLinksXML();
            if (MyLinks == null) MyLinks = "";

            // The matches are taken from the string before any replacement. Replace removes every
            // copy of a token at once, so a repeated token is fully handled by its first match.
            foreach (System.Text.RegularExpressions.Match MyLink in mylinkRgx.Matches(CustomString))
            {
                if (MyLinks.Equals(""))
                {
                    CustomString = CustomString.Replace(MyLink.Value, "");
                }
                else
                {
                    XmlDocument myinks = new XmlDocument();
                    // The link XML is read as L elements whose D attribute is compared with the
                    // captured text. The URL attribute of the first element whose D starts with it
                    // replaces the token. For example, TP_MyLink(Trailer) matches a link described
                    // as Trailer HD.
                    myinks.LoadXml(MyLinks);
                    foreach (XmlNode MyLinkEntry in myinks.DocumentElement.SelectNodes("L"))
                    {
                        if (MyLinkEntry.Attributes.GetNamedItem("D").Value.StartsWith(MyLink.Groups[1].Value))
                        {
                            CustomString = CustomString.Replace(MyLink.Value, MyLinkEntry.Attributes.GetNamedItem("URL").Value);
                            break;
                        }
                    }
                    // Removes the token when no link matched. After a match the token is already
                    // gone, so this line does nothing.
                    CustomString = CustomString.Replace(MyLink.Value, "");
                }
            }


            return CustomString;
        }

        #endregion

        #endregion

        #region "Helper"

        /// <summary>
        /// Strips every character the file system rejects in a file name. For example, a colon in
        /// "Alien: Cut" is removed, giving "Alien Cut". Used for the _FileName placeholders.
        /// </summary>
        private string RemoveInvalidFileCharachters(string instring)
        {
            string result = instring;
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                result = result.Replace(c.ToString(), "");
            }
            return result;
        }

        private void SetWhatYaGotURL()
        {
            // An empty reply leaves the stored setting unchanged. Any other reply is saved at
            // once.
            string input = InputBox("Please enter 'domainname/path':", "Enter URL part", Properties.Settings.Default.WhatYaGotURL);
            if (input != "")
            {
                Properties.Settings.Default.WhatYaGotURL = input;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Returns an empty string for 30 December 1899, which the host uses as an unset date.
        /// Every other date is formatted as a short date in the current culture.
        /// </summary>
        private string GetDateString(DateTime DateIn)
        {
            if ((DateIn.Day == 30) && (DateIn.Month == 12) && (DateIn.Year == 1899)) return ""; // NULL Date in dvdprofiler
            else return DateIn.ToShortDateString();
        }

        #endregion

        #region "Registration"

        /// <summary>
        /// Runs during COM registration of the assembly. It adds the plugin's class ID to the
        /// host's plugin component category so the host can find it.
        /// </summary>
        [ComRegisterFunction] // Run on Register
        public static void RegisterServer(Type t) // Register dll for DVDProfiler
        {
            // Hack: we're doing this "the hard way" to avoid a .NET Framework dependency in
            // doing COM registration
            CategoryRegistrar.ICatRegister obj = new StdComponentCategoriesMgr() as CategoryRegistrar.ICatRegister;
            // Must match the Guid attribute on the class. The unregister function uses the same
            // pair of GUIDs.
            Guid clsidPlugin = new Guid("B55D3C18-3875-4d3c-99E9-D5DF048F6FC4");
            Guid catidDVDProfilerPlugins = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");
            obj.RegisterClassImplCategories(ref clsidPlugin, 1, new Guid[] { catidDVDProfilerPlugins });
        }

        /// <summary>
        /// Reverses RegisterServer by removing the same class ID from the same category during COM
        /// unregistration.
        /// </summary>
        [ComUnregisterFunction] //Run on UnRegister
        public static void UnregisterServer(Type t) // Unregister dll for DVDProfiler
        {
            // Hack: we're doing this "the hard way" to avoid a .NET Framework dependency in
            // doing COM registration
            CategoryRegistrar.ICatRegister obj = new StdComponentCategoriesMgr() as CategoryRegistrar.ICatRegister;
            Guid clsidPlugin = new Guid("B55D3C18-3875-4d3c-99E9-D5DF048F6FC4");
            Guid catidDVDProfilerPlugins = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");
            obj.UnRegisterClassImplCategories(ref clsidPlugin, 1, new Guid[] { catidDVDProfilerPlugins });
        }

        #endregion
    }
}
