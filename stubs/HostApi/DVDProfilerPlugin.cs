// Stands in for the host program's plugin API (its interop assembly, namespace
// Invelos.DVDProfilerPlugin), which no registry serves. It holds only the members that the
// plugin calls or implements, in the forms it uses them.
using System;

namespace Invelos.DVDProfilerPlugin
{
    public interface IDVDProfilerPlugin
    {
        void Load(IDVDProfilerAPI DVDProAPI);
        void Unload();
        void HandleEvent(int EventType, object EventData);
    }

    public interface IDVDProfilerPluginInfo
    {
        string GetName();
        string GetDescription();
        string GetAuthorName();
        string GetAuthorWebsite();
        int GetPluginAPIVersion();
        int GetVersionMajor();
        int GetVersionMinor();
    }

    public interface IDVDProfilerAPI
    {
        void RegisterForEvent(int EventType);
        string RegisterMenuItem(int FormID, int MenuID, string ParentMenuName, string MenuItemName, int ActionID);
        void SetMenuGlyph(string MenuToken, byte[] LargeGlyph, byte[] SmallGlyph, string Caption, string Hint);
        void AssignMenuItemToToolbar(string MenuToken, string ToolbarName, bool ShowCaption);
        void RemoveMenuItemFromToolbar(string MenuToken, string ToolbarName);
        void UnregisterMenuItem(string MenuToken);
        object GetFlaggedProfileIDs();
        IDVDInfo GetDisplayedDVD();
        void DVDByProfileID(out IDVDInfo DVDInfo, string ProfileID, int CollectionType, int Options);
        string GetDescriptionByConstant(int ConstantType, int ConstantValue, int Options);
    }

    public interface IDVDInfo
    {
        string GetProfileID();
        string GetTitle();
        string GetOriginalTitle();
        string GetEdition();
        void GetMediaTypes(out bool DVD, out bool HDDVD, out bool BluRay, out bool UltraHD);
        bool GetRegionByID(int Region);
        void GetBDRegions(out bool A, out bool B, out bool C);
        DateTime GetDVDReleaseDate();
        DateTime GetPurchaseDate();
        bool GetFormatAnamorphic();
        bool GetFormatWidescreen();
        bool GetFormatFullFrame();
        bool GetFormatPanScan();
        string GetAspectRatio();
        string GetFormattedGenres();
        string GetFormattedRating();
        string GetRatingDescription();
        int GetProductionYear();
        int GetRuntime();
        int GetPurchasePriceValue();
        int GetSRPValue();
        string GetPurchasePlace();
        string GetPurchasePlaceWebsite();
        string GetOverview();
        string GetNotes();
        int GetCountryOfOrigin(int Index);
        string GetMyLinksXML();
    }
}
