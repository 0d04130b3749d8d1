using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PlugInterface;

namespace MulticastTV
{
    /// <summary>
    /// Finds the guide plugins: every public IPlugin class in the assemblies of the program's
    /// "plugins" folder. A file that is no plugin assembly is passed over.
    /// </summary>
    public class PluginServices
    {
        private AvailablePlugins availablePlugins = new AvailablePlugins();

        public PluginServices()
        {
            string folder = Path.Combine(Application.StartupPath, "plugins");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    foreach (Type t in Assembly.LoadFrom(file).GetTypes())
                    {
                        if (t.IsPublic && !t.IsAbstract && typeof(IPlugin).IsAssignableFrom(t))
                            availablePlugins.Add(new AvailablePlugin((IPlugin)Activator.CreateInstance(t)));
                    }
                }
                catch { }
            }
        }

        public AvailablePlugins AvailablePlugins
        {
            get { return availablePlugins; }
        }
    }

    public class AvailablePlugins : List<AvailablePlugin>
    {
        /// <summary>
        /// The plugin whose Name is name, or null.
        /// </summary>
        public AvailablePlugin Find(string name)
        {
            foreach (AvailablePlugin plugin in this)
            {
                if (plugin.Instance.Name == name)
                    return plugin;
            }
            return null;
        }
    }

    public class AvailablePlugin
    {
        private IPlugin instance;

        public AvailablePlugin(IPlugin _instance)
        {
            instance = _instance;
        }

        public IPlugin Instance
        {
            get { return instance; }
        }
    }
}
