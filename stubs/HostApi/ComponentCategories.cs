// Stands in for the Windows component category manager (the COM class StdComponentCategoriesMgr
// and its ICatRegister interface), which Mono does not have. It keeps the table of which class
// ids implement which categories, one table for every instance, and tells the host which
// classes implement a category.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CategoryRegistrar
{
    public interface ICatRegister
    {
        void RegisterClassImplCategories(ref Guid rclsid, uint cCategories, Guid[] rgcatid);
        void UnRegisterClassImplCategories(ref Guid rclsid, uint cCategories, Guid[] rgcatid);
    }
}

public class StdComponentCategoriesMgr : CategoryRegistrar.ICatRegister
{
    private static readonly Dictionary<Guid, HashSet<Guid>> Implemented = new Dictionary<Guid, HashSet<Guid>>();

    public void RegisterClassImplCategories(ref Guid rclsid, uint cCategories, Guid[] rgcatid)
    {
        lock (Implemented)
        {
            HashSet<Guid> categories;
            if (!Implemented.TryGetValue(rclsid, out categories)) Implemented[rclsid] = categories = new HashSet<Guid>();
            for (int i = 0; i < cCategories; i++) categories.Add(rgcatid[i]);
        }
    }

    public void UnRegisterClassImplCategories(ref Guid rclsid, uint cCategories, Guid[] rgcatid)
    {
        lock (Implemented)
        {
            HashSet<Guid> categories;
            if (!Implemented.TryGetValue(rclsid, out categories)) return;
            for (int i = 0; i < cCategories; i++) categories.Remove(rgcatid[i]);
            if (categories.Count == 0) Implemented.Remove(rclsid);
        }
    }

    /// <summary>
    /// The class ids registered as implementing the category.
    /// </summary>
    public Guid[] ClassesOfCategory(Guid catid)
    {
        lock (Implemented)
        {
            return Implemented.Where(entry => entry.Value.Contains(catid)).Select(entry => entry.Key).ToArray();
        }
    }
}
