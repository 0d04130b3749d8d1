using System.Collections.Generic;

namespace PlugInterface
{
    /// <summary>
    /// A programme guide source loaded from the plugins folder. It answers like the built-in
    /// XMLTV reader (ParseXmltv): Parse gives a channel's programmes as {start "HH:mm yyyy-MM-dd",
    /// title, categories, link}, ParseDetails the details of one link.
    /// </summary>
    public interface IPlugin
    {
        string Name { get; }
        string Version { get; }
        List<string[]> Parse(string chanName, string chanid);
        string[] ParseDetails(string href);
    }
}
