// Stands in for the host program. It registers the plugin assembly as regasm does, creates the
// classes that the category manager lists in the host's plugin category, loads them with its API
// object over a collection file, and sends them the menu and preferences events typed on
// standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Invelos.DVDProfilerPlugin;

namespace Host
{
    static class Program
    {
        static readonly Guid PluginCategory = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");
        const int MenuItemSelected = 100;
        const int PreferencesPanelSelected = 101;

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono Host.exe <plugin dll> <collection file>");
                return 2;
            }
            // Assemblies that the plugin asks for by name, as its resource reader, are looked up
            // in its own folder.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Assembly assembly = Assembly.LoadFrom(args[0]);
            CollectionApi api = new CollectionApi(args[1]);

            CallRegistrationFunctions(assembly, typeof(ComRegisterFunctionAttribute));
            Guid[] registered = new StdComponentCategoriesMgr().ClassesOfCategory(PluginCategory);
            List<IDVDProfilerPlugin> plugins = assembly.GetTypes().Where(t => registered.Contains(t.GUID))
                .Select(t => (IDVDProfilerPlugin)Activator.CreateInstance(t)).ToList();
            if (plugins.Count == 0)
            {
                Console.Error.WriteLine("No class of " + args[0] + " is registered in the plugin category.");
                return 1;
            }
            foreach (IDVDProfilerPlugin plugin in plugins)
            {
                IDVDProfilerPluginInfo info = (IDVDProfilerPluginInfo)plugin;
                Console.WriteLine("Plugin: " + info.GetName() + " by " + info.GetAuthorName() + " (" + info.GetAuthorWebsite() + "), version "
                    + info.GetVersionMajor() + "." + info.GetVersionMinor() + ", API version " + info.GetPluginAPIVersion());
                Console.WriteLine(info.GetDescription());
                plugin.Load(api);
            }
            PrintMenu(api);

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), plugins, api);
            }

            plugins.ForEach(plugin => plugin.Unload());
            Console.WriteLine("Menu after unload:");
            PrintMenu(api);
            CallRegistrationFunctions(assembly, typeof(ComUnregisterFunctionAttribute));
            Console.WriteLine("Classes in the plugin category: " + string.Join(", ", new StdComponentCategoriesMgr().ClassesOfCategory(PluginCategory)));
            return 0;
        }

        static void Run(string[] words, List<IDVDProfilerPlugin> plugins, CollectionApi api)
        {
            int actionID;
            if (words.Length == 0) return;
            if (words[0] == "menu") PrintMenu(api);
            else if (words[0] == "flag") api.Flagged = words.Skip(1).ToArray();
            else if (words[0] == "show" && words.Length == 2) api.Displayed = words[1];
            else if (words[0] == "prefs")
            {
                if (api.Events.Contains(PreferencesPanelSelected)) plugins.ForEach(plugin => plugin.HandleEvent(PreferencesPanelSelected, null));
                else Console.WriteLine("No plugin registered for the preferences event.");
            }
            else if (int.TryParse(words[0], out actionID))
            {
                if (api.MenuEntries.Any(e => e.ActionID == actionID))
                {
                    plugins.ForEach(plugin => plugin.HandleEvent(MenuItemSelected, actionID));
                    Console.WriteLine("Clipboard:");
                    Console.WriteLine(Clipboard.GetText());
                }
                else Console.WriteLine("No menu entry has action id " + actionID + ".");
            }
            else Console.WriteLine("Commands: menu, <action id>, flag [ID ...], show ID, prefs, quit");
        }

        static void PrintMenu(CollectionApi api)
        {
            if (api.MenuEntries.Count == 0) Console.WriteLine("(no menu entries)");
            foreach (MenuEntry e in api.MenuEntries)
            {
                string toolbars = string.Join(",", api.Toolbars.Where(t => t.Value.Contains(e.Token)).Select(t => t.Key));
                Console.WriteLine(e.ActionID + "\t" + e.Path + "\\" + e.Caption + "\ttoolbar: " + toolbars + "\tglyphs: "
                    + (e.LargeGlyph == null ? 0 : e.LargeGlyph.Length) + "/" + (e.SmallGlyph == null ? 0 : e.SmallGlyph.Length) + " bytes\t" + e.Hint);
            }
        }

        // What regasm does: calls the assembly's public static registration functions with their type.
        static void CallRegistrationFunctions(Assembly assembly, Type attribute)
        {
            // Regasm also writes each COM-visible class's registry entries, but this only invokes
            // the methods marked with the given attribute and writes no registry. The only record
            // of registration is therefore whatever those methods put into the
            // StdComponentCategoriesMgr table.
            foreach (Type type in assembly.GetExportedTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.IsDefined(attribute, false)))
                {
                    method.Invoke(null, new object[] { type });
                }
            }
        }
    }
}
