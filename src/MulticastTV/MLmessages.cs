/*
 * Gives typed, read-only access to named strings kept in the assembly's "MulticastTV.MLmessages"
 * resource. One ResourceManager is created on first use and cached in a static field. Each string
 * property then looks its key up through it on every read, so the text follows the current UI
 * culture at the time of reading.
 */
namespace MulticastTV
{
    /// <summary>
    /// The program's messages, from MLmessages.resx.
    /// </summary>
    internal class MLmessages
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal MLmessages()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created only on the first read; later reads return the same cached instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("MulticastTV.MLmessages", typeof(MLmessages).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A key found in no resource set checked gives null.
        /// </summary>
        internal static string Actors { get { return ResourceManager.GetString("Actors"); } }
        internal static string Director { get { return ResourceManager.GetString("Director"); } }
        internal static string Mask { get { return ResourceManager.GetString("Mask"); } }
        internal static string Pause { get { return ResourceManager.GetString("Pause"); } }
        internal static string Position { get { return ResourceManager.GetString("Position"); } }
        internal static string RecAllowAbort { get { return ResourceManager.GetString("RecAllowAbort"); } }
        internal static string RecNowInfo { get { return ResourceManager.GetString("RecNowInfo"); } }
        internal static string Reset { get { return ResourceManager.GetString("Reset"); } }
    }
}
