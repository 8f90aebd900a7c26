/*
 * Tests the plugin against the stub host. Each test gets a fresh CollectionApi from PluginHost and
 * loads a TalsaDexMain with custom codes in the settings. It then checks either the menu and
 * toolbar entries that Load and Unload leave in the api, or the text a menu event puts on the
 * clipboard. Action ids 1 to 4 are the built-in jobs, and 5 onward are the custom codes in their
 * stored order. The tests share Properties.Settings.Default, whose Save persists values between
 * loads.
 */
using System.Linq;
using System.Windows.Forms;
using Host;
using Xunit;

namespace TalsaDex.Tests
{
    public class MenuJobTests
    {
        /// <summary>
        /// The same event id the stub Program sends when a menu entry is chosen; the action id
        /// travels as the event data.
        /// </summary>
        const int MenuItemSelected = 100;
        /// <summary>
        /// Profile ids of the collection file. The plugin builds cover links from them, and the
        /// folder in an invelos cover link is the id's first two characters, as 025192000017 gives
        /// mpimages/02.
        /// </summary>
        const string Harbour = "025192000017", Northern = "4010232000025", Skyline = "5051890000033", DeepField = "8717418000041", OldTown = "9783000000059", Combo = "7391970000067";

        /// <summary>
        /// Every job below runs with this one custom code as action 5: header "\n", divider "--\n"
        /// repeated every 2 profiles, and footer "F". The given ids replace whatever the collection
        /// file flags. The clipboard is read straight after HandleEvent, so the job has to have
        /// written it by the time HandleEvent returns.
        /// </summary>
        static string Run(int actionID, params string[] flagged)
        {
            CollectionApi api = PluginHost.Api();
            api.Flagged = flagged;
            TalsaDexMain plugin = PluginHost.Load(api, "<CustomCodes>"
                + PluginHost.CustomCode("Links", "\n", "TP_Title [TP_Overview|TP_OverviewBBCode] TP_MyLink(IMDb)|TP_MyLink(Cover) TP_PurchasePrice TP_CountryOfOrigin TP_Regions TP_MediaImageURL", "--\n", 2, "F")
                + "</CustomCodes>");
            plugin.HandleEvent(MenuItemSelected, actionID);
            return Clipboard.GetText();
        }

        [Fact]
        public void LoadBuildsTheMenuFromTheShowSettingsAndTheCustomCodesInOrder()
        {
            CollectionApi api = PluginHost.Api();
            PluginHost.Load(api, "<CustomCodes>" + PluginHost.CustomCode("First", "", "a", "", 0, "") + PluginHost.CustomCode("Second", "", "b", "", 0, "") + "</CustomCodes>");
            // The built-in entries come as 3, 4, 1, 2, and the two custom codes follow as 5 and 6
            // in the order of their CustomCode elements.
            Assert.Equal(new[] { 3, 4, 1, 2, 5, 6 }, api.MenuEntries.Select(e => e.ActionID));

            // These values are saved, so they persist for the next load. DoUpgrade must be cleared
            // by the constructor alone, before Load is called.
            Properties.Settings.Default.ShowImageTag = false;
            Properties.Settings.Default.ShowTradingPosterDVDP = false;
            Properties.Settings.Default.DoUpgrade = true;
            Properties.Settings.Default.Save();
            TalsaDexMain plugin = new TalsaDexMain();
            Assert.False(Properties.Settings.Default.DoUpgrade);
            api = PluginHost.Api();
            plugin.Load(api);

            Assert.Contains(101, api.Events);
            // Turning off ShowImageTag drops id 2 and turning off ShowTradingPosterDVDP drops id
            // 4. The custom codes stored by the first load keep ids 5 and 6, so the ids are not
            // renumbered.
            Assert.Equal(new[] { 3, 1, 5, 6 }, api.MenuEntries.Select(e => e.ActionID));
            Assert.Equal(new[] { "Trading Poster EVDEFEN", "WhatYaGot", "First", "Second" }, api.MenuEntries.Select(e => e.Caption));
            Assert.All(api.MenuEntries, e => Assert.Equal("Collection\\Flagged", e.Path));
            Assert.All(api.MenuEntries, e => Assert.True(e.LargeGlyph.Length > 0 && e.SmallGlyph.Length > 0));
            // Every entry is placed on the one toolbar, in menu order.
            Assert.Equal(api.MenuEntries.Select(e => e.Token), api.Toolbars["LordeTec"]);
        }

        [Fact]
        public void LoadMovesTheOldSingleTemplateIntoCustomXmlOnce()
        {
            CollectionApi api = PluginHost.Api();
            PluginHost.Reset("");
            // These are the old single-template settings, with CustomXML emptied by the line
            // above. Load turns them into one custom code, Custom 1, with action id 5. The divider
            // and footer, which are not set here, come out empty in the stored XML.
            Properties.Settings.Default.CustomHeader = "H";
            Properties.Settings.Default.CustomBody = "TP_Title";
            Properties.Settings.Default.RepeatCustomDivider = 4;
            new TalsaDexMain().Load(api);

            Assert.Equal("Custom 1", api.MenuEntries.Single(e => e.ActionID == 5).Caption);
            Assert.Equal("<CustomCodes>" + PluginHost.CustomCode("Custom 1", "H", "TP_Title", "", 4, "") + "</CustomCodes>", Properties.Settings.Default.CustomXML);

            api = PluginHost.Api();
            new TalsaDexMain().Load(api);
            // A second load must not add another migrated code: only one entry has an id of 5 or
            // above.
            Assert.Single(api.MenuEntries, e => e.ActionID >= 5);
        }

        [Fact]
        public void WhatYaGotMakesOneTableRowPerFlaggedProfile()
        {
            // Skyline is flagged before Harbour but comes second, because the stub's
            // GetFlaggedProfileIDs filters its profiles in collection-file order. Skyline prints
            // no purchase place, which leaves a trailing space after its bold title.
            Assert.Equal("[table]"
                + "[tr][td][img]http://www.invelos.com/mpimages/02/025192000017f.jpg[/img][/td]\n"
                + "[td][img]http://www.invelos.com/images/DVDLogo.png[/img][b]Der stille Hafen[/b] (Amazon.de)\n\n\n[/td][/tr]\n"
                + "[tr][td][img]http://www.invelos.com/mpimages/50/5051890000033f.jpg[/img][/td]\n"
                + "[td][img]http://www.invelos.com/images/BluRayLogo.png[/img][b]Skyline Run: Part 2[/b] \n\n\n[/td][/tr]\n"
                + "[/table]", Run(1, Skyline, Harbour));
        }

        [Fact]
        public void WithNoProfileFlaggedTheDisplayedProfileIsUsed()
        {
            // With nothing flagged, GetFlaggedProfileIDs returns an empty array and the job uses
            // the profile named by the collection file's Displayed attribute, here Northern
            // Lights.
            Assert.Equal("[table][tr][td][img]http://www.invelos.com/mpimages/40/4010232000025f.jpg[/img][/td]\n"
                + "[td][img]http://www.invelos.com/images/DVDLogo.png[/img][b]Northern Lights[/b] (Media Markt)\n\n\n[/td][/tr]\n[/table]", Run(1));
        }

        [Fact]
        public void ImageTagGivesOneCoverLinePerFlaggedProfile()
        {
            // Each profile gives one image line ending in "\n", with no table around the lines.
            Assert.Equal("[img]http://www.invelos.com/mpimages/40/4010232000025f.jpg[/img]\n"
                + "[img]http://www.invelos.com/mpimages/87/8717418000041f.jpg[/img]\n", Run(2, Northern, DeepField));
        }

        [Fact]
        public void TradingPosterGivesOneBlockPerProfileWithRegionsDateFormatAndLogo()
        {
            // DVD region numbers are joined with commas (Regions 1, 2, 4) and Blu-ray letters run
            // together (Regions AB). A profile with both joins the two parts with " / ", using the
            // singular "Region" for the single letter. The format word comes from the profile's
            // format flags and is followed by its aspect ratio and a space.
            Assert.Equal("[DIV][DIVLEFT][DVDIMG UPC=\"4010232000025\" LOCALITY=\"0\"/][/DIVLEFT][DIVLEFT MARGIN=\"10px\"][FONT COLOR=\"Navy\"][B]Northern Lights[/B][/FONT][/DIVLEFT][BR][BR]"
                + "[DIVLEFT MARGIN=\"10px\"]Regions 1, 2, 4[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Released: 11/02/1999[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Full Frame 1.33 [/DIVLEFT][BR][BR]"
                + "[DIVLEFT MARGIN=\"10px\"][IMG SRC=\"/images/DVDLogo.png\"/][/DIVLEFT][BR][/DIV]\n"
                + "[DIV][DIVLEFT][DVDIMG UPC=\"5051890000033\" LOCALITY=\"0\"/][/DIVLEFT][DIVLEFT MARGIN=\"10px\"][FONT COLOR=\"Navy\"][B]Skyline Run: Part 2[/B][/FONT][/DIVLEFT][BR][BR]"
                + "[DIVLEFT MARGIN=\"10px\"]Regions AB[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Released: 07/20/2012[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Widescreen 1.85 [/DIVLEFT][BR][BR]"
                + "[DIVLEFT MARGIN=\"10px\"][IMG SRC=\"/images/BluRayLogo.png\"/][/DIVLEFT][BR][/DIV]\n"
                + "[DIV][DIVLEFT][DVDIMG UPC=\"7391970000067\" LOCALITY=\"0\"/][/DIVLEFT][DIVLEFT MARGIN=\"10px\"][FONT COLOR=\"Navy\"][B]Twin Pack[/B][/FONT][/DIVLEFT][BR][BR]"
                + "[DIVLEFT MARGIN=\"10px\"]Regions 2, 5 / Region B[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Released: 05/04/2015[/DIVLEFT][BR][DIVLEFT MARGIN=\"10px\"]Anamorphic 2.40 [/DIVLEFT][BR][BR]"
                + "[DIVLEFT MARGIN=\"10px\"][IMG SRC=\"/images/BluRayLogo.png\"/][/DIVLEFT][BR][/DIV]\n", Run(3, Northern, Skyline, Combo));
        }

        [Fact]
        public void GermanTradingPosterWrapsTheProfileBlocksInOneFc()
        {
            // All three blocks sit inside one [fc], with no line break between [trade] blocks.
            // Deep Field's region cell and Old Town's release date come out empty rather than as a
            // placeholder. Old Town's regions give "Alle Regionen".
            Assert.Equal("[fc]"
                + "[trade][DL][img]http://www.dvdprofiler-forum.de/images/cover/8717418000041.jpg[/img][/DL][DLM][color=darkblue][B]Deep Field[/B][/color][/DLM]\n\n"
                + "[DLM][/DLM]\n[DLM]Veröffentlicht: 10/01/2020[/DLM]\n[DLM]Pan & Scan 2.39[/DLM]\n\n"
                + "[DLM][img]http://www.dvdprofiler-forum.de/images/UHDLogo.png[/img][/DLM][/trade]"
                + "[trade][DL][img]http://www.dvdprofiler-forum.de/images/cover/9783000000059.jpg[/img][/DL][DLM][color=darkblue][B]Old Town Stories[/B][/color][/DLM]\n\n"
                + "[DLM]Alle Regionen[/DLM]\n[DLM]Veröffentlicht: [/DLM]\n[DLM]Widescreen 1.78[/DLM]\n\n"
                + "[DLM][img]http://www.dvdprofiler-forum.de/images/DVDLogo.png[/img][/DLM][/trade]"
                + "[trade][DL][img]http://www.dvdprofiler-forum.de/images/cover/7391970000067.jpg[/img][/DL][DLM][color=darkblue][B]Twin Pack[/B][/color][/DLM]\n\n"
                + "[DLM]Regionen 2, 5 / Region B[/DLM]\n[DLM]Veröffentlicht: 05/04/2015[/DLM]\n[DLM]Anamorph 2.40[/DLM]\n\n"
                + "[DLM][img]http://www.dvdprofiler-forum.de/images/BluRayLogo.png[/img][/DLM][/trade]"
                + "[/fc]", Run(4, DeepField, OldTown, Combo));
        }

        [Fact]
        public void CustomTemplateFillsTheBodyPerProfileWithDividersAndFooter()
        {
            // The header "\n" comes first, then a divider before profiles 1, 3 and 5, and the
            // footer F ends the text with no newline. TP_OverviewBBCode turns Harbour's <b> tags
            // into [b], and profiles without an overview leave both sides of the | empty. Prices
            // drop trailing zeros (12.5). A single region is written as "Region 2" and several as
            // "Regions 1, 2, 4". Twin Pack prints only its Blu-ray region here, while action 3
            // also lists its DVD regions.
            Assert.Equal("\n--\n"
                + "The Quiet Harbour [A <b>harbour master</b> finds a boat that nobody owns.|A [b]harbour master[/b] finds a boat that nobody owns.] http://www.imdb.com/title/tt0000017/| 12.5 Germany Region 2 http://www.invelos.com/images/DVDLogo.png\n"
                + "Northern Lights [|] | 5 United Kingdom Regions 1, 2, 4 http://www.invelos.com/images/DVDLogo.png\n"
                + "--\n"
                + "Skyline Run: Part 2 [|] http://www.imdb.com/title/tt0000033/| 9.99 United States Regions AB http://www.invelos.com/images/BluRayLogo.png\n"
                + "Deep Field [|] | 0 United States  http://www.invelos.com/images/UHDLogo.png\n"
                + "--\n"
                + "Twin Pack [|] | 14.99 Germany Region B http://www.invelos.com/images/BluRayLogo.png\n"
                + "F", Run(5, Harbour, Northern, Skyline, DeepField, Combo));
        }

        [Fact]
        public void UnloadRemovesEveryMenuEntryAndToolbarButton()
        {
            CollectionApi api = PluginHost.Api();
            TalsaDexMain plugin = PluginHost.Load(api, "<CustomCodes>" + PluginHost.CustomCode("First", "", "a", "", 0, "") + "</CustomCodes>");
            // Four built-in entries plus the one custom code.
            Assert.Equal(5, api.MenuEntries.Count);

            plugin.Unload();

            Assert.Empty(api.MenuEntries);
            // The toolbar key is still there after its tokens are gone, because the stub's
            // RemoveMenuItemFromToolbar only removes tokens from the list. So this index does not
            // throw.
            Assert.Empty(api.Toolbars["LordeTec"]);
        }
    }
}
