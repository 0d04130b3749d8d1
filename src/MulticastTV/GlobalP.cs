/*
 * Exposes one shared PluginServices instance through a static field that is created when the type
 * is initialized.
 */
namespace MulticastTV
{
    class GlobalP
    {
        public GlobalP() { }
        // Объявляем статический объект
        public static PluginServices Plugins = new PluginServices();
    }
}
