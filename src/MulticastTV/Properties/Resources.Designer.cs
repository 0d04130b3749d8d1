namespace MulticastTV.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MulticastTV.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }

        private static global::System.Drawing.Icon GetIcon(string name)
        {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }

        internal static global::System.Drawing.Bitmap accept { get { return GetBitmap("accept"); } }
        internal static global::System.Drawing.Bitmap application { get { return GetBitmap("application"); } }
        internal static global::System.Drawing.Bitmap application_cascade { get { return GetBitmap("application_cascade"); } }
        internal static global::System.Drawing.Bitmap Back { get { return GetBitmap("Back"); } }
        internal static global::System.Drawing.Bitmap Back_blue { get { return GetBitmap("Back_blue"); } }
        internal static global::System.Drawing.Bitmap back3 { get { return GetBitmap("back3"); } }
        internal static global::System.Drawing.Bitmap Blank16 { get { return GetBitmap("Blank16"); } }
        internal static global::System.Drawing.Bitmap bullet_wrench { get { return GetBitmap("bullet_wrench"); } }
        internal static global::System.Drawing.Bitmap clock { get { return GetBitmap("clock"); } }
        internal static global::System.Drawing.Bitmap connect { get { return GetBitmap("connect"); } }
        internal static global::System.Drawing.Bitmap control_pause { get { return GetBitmap("control_pause"); } }
        internal static global::System.Drawing.Bitmap date { get { return GetBitmap("date"); } }
        internal static global::System.Drawing.Bitmap date_add { get { return GetBitmap("date_add"); } }
        internal static global::System.Drawing.Bitmap Default { get { return GetBitmap("Default"); } }
        internal static global::System.Drawing.Bitmap delete_blue { get { return GetBitmap("delete_blue"); } }
        internal static global::System.Drawing.Bitmap epg2_512x64 { get { return GetBitmap("epg2_512x64"); } }
        internal static global::System.Drawing.Bitmap epg64 { get { return GetBitmap("epg64"); } }
        internal static global::System.Drawing.Bitmap exit { get { return GetBitmap("exit"); } }
        internal static global::System.Drawing.Icon Favorite { get { return GetIcon("Favorite"); } }
        internal static global::System.Drawing.Bitmap film { get { return GetBitmap("film"); } }
        internal static global::System.Drawing.Bitmap film_add { get { return GetBitmap("film_add"); } }
        internal static global::System.Drawing.Bitmap film_go { get { return GetBitmap("film_go"); } }
        internal static global::System.Drawing.Bitmap film_save { get { return GetBitmap("film_save"); } }
        internal static global::System.Drawing.Bitmap folder_database { get { return GetBitmap("folder_database"); } }
        internal static global::System.Drawing.Bitmap font { get { return GetBitmap("font"); } }
        internal static global::System.Drawing.Bitmap Green { get { return GetBitmap("Green"); } }
        internal static global::System.Drawing.Icon Group { get { return GetIcon("Group"); } }
        internal static global::System.Drawing.Bitmap help { get { return GetBitmap("help"); } }
        internal static global::System.Drawing.Bitmap hibernate { get { return GetBitmap("hibernate"); } }
        internal static global::System.Drawing.Bitmap hourglass { get { return GetBitmap("hourglass"); } }
        internal static global::System.Drawing.Icon icon16x16 { get { return GetIcon("icon16x16"); } }
        internal static global::System.Drawing.Bitmap image_48 { get { return GetBitmap("image_48"); } }
        internal static global::System.Drawing.Bitmap information { get { return GetBitmap("information"); } }
        internal static global::System.Drawing.Bitmap link { get { return GetBitmap("link"); } }
        internal static global::System.Drawing.Icon Movie { get { return GetIcon("Movie"); } }
        internal static global::System.Drawing.Bitmap navigate_48 { get { return GetBitmap("navigate_48"); } }
        internal static global::System.Drawing.Bitmap newspaper { get { return GetBitmap("newspaper"); } }
        internal static global::System.Drawing.Bitmap Next { get { return GetBitmap("Next"); } }
        internal static global::System.Drawing.Bitmap Next_blue { get { return GetBitmap("Next_blue"); } }
        internal static global::System.Drawing.Bitmap PauseHot { get { return GetBitmap("PauseHot"); } }
        internal static global::System.Drawing.Bitmap picture { get { return GetBitmap("picture"); } }
        internal static global::System.Drawing.Bitmap plasma_16x161 { get { return GetBitmap("plasma_16x161"); } }
        internal static global::System.Drawing.Bitmap RecordHot { get { return GetBitmap("RecordHot"); } }
        internal static global::System.Drawing.Bitmap report { get { return GetBitmap("report"); } }
        internal static global::System.Drawing.Bitmap shutdown { get { return GetBitmap("shutdown"); } }
        internal static global::System.Drawing.Bitmap sound { get { return GetBitmap("sound"); } }
        internal static global::System.Drawing.Bitmap sound_mute { get { return GetBitmap("sound_mute"); } }
        internal static global::System.Drawing.Bitmap spanner_48 { get { return GetBitmap("spanner_48"); } }
        internal static global::System.Drawing.Bitmap standby { get { return GetBitmap("standby"); } }
        internal static global::System.Drawing.Bitmap star { get { return GetBitmap("star"); } }
        internal static global::System.Drawing.Bitmap Stop1Hot { get { return GetBitmap("Stop1Hot"); } }
        internal static global::System.Drawing.Bitmap television_add { get { return GetBitmap("television_add"); } }
        internal static global::System.Drawing.Bitmap VolumeHot { get { return GetBitmap("VolumeHot"); } }
        internal static global::System.Drawing.Bitmap window { get { return GetBitmap("window"); } }
        internal static global::System.Drawing.Bitmap world { get { return GetBitmap("world"); } }
    }
}
