/*
 * Registers TalsaDexMain with the standard component categories manager, then checks that its
 * class ID is listed under the host's plugin category and equals the type's GUID. It then
 * unregisters the class and checks that the category no longer lists it.
 */
using System;
using Xunit;

namespace TalsaDex.Tests
{
    public class RegistrationTests
    {
        static readonly Guid PluginCategory = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");
        static readonly Guid PluginClass = new Guid("B55D3C18-3875-4d3c-99E9-D5DF048F6FC4");

        [Fact]
        public void RegisterServerPutsThePluginClassInTheHostCategoryAndUnregisterServerTakesItOut()
        {
            TalsaDexMain.RegisterServer(typeof(TalsaDexMain));
            Assert.Contains(PluginClass, new StdComponentCategoriesMgr().ClassesOfCategory(PluginCategory));
            Assert.Equal(PluginClass, typeof(TalsaDexMain).GUID);

            TalsaDexMain.UnregisterServer(typeof(TalsaDexMain));
            Assert.DoesNotContain(PluginClass, new StdComponentCategoriesMgr().ClassesOfCategory(PluginCategory));
        }
    }
}
