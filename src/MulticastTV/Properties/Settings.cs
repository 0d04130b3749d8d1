/*
 * Keeps per-user preferences as typed properties over the settings base class: whole numbers,
 * flags, strings, points, sizes, colors, fonts, key bindings and a list view mode. Callers reach
 * them through the shared static instance Default. Each accessor passes a fixed key text to the
 * base indexer, which returns the stored value or, when nothing is stored, the default parsed from
 * that property's attribute. Getters cast the returned object back to the declared type, and
 * setters pass the value on unchanged to the base class, which raises its change events. No
 * accessor touches another entry, so related values such as paired offsets, colors or key bindings
 * are kept consistent only by the code that uses them.
 */
namespace MulticastTV.Properties {
    /// <summary>
    /// This is a strongly typed wrapper over ApplicationSettingsBase, and each property reads and
    /// writes one named entry. Every entry here is user-scoped, so values live in the per-user
    /// config file and can be written at run time; application-scoped entries would be read-only.
    /// The key text inside each accessor must equal the property name. The base class builds its
    /// list of entries from the property names, and the indexer looks entries up by that text, so a
    /// mismatch throws when the accessor runs. Renaming a property also renames its stored entry,
    /// so each user's saved value is no longer found and the default comes back.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so that each indexer get or set takes a lock.
        /// That lets timers and background threads read and write settings while the UI thread does
        /// too. The lock covers one call only. An increment such as LastSnapShotnUM++ is a get
        /// followed by a set, so two threads doing it at once can both read the same number and
        /// both write the same result.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller shares this one instance, so a value set anywhere is seen everywhere at
        /// once. Assignments stay in memory until Save is called on this object. Reload throws away
        /// unsaved changes, and Reset returns every entry to the defaults below. A SettingChanging
        /// handler can cancel an assignment, and then the previous value stays.
        /// </summary>
        public static Settings Default {
            get {
                // No lock or null check is needed here. The runtime runs the static field
                // initializer before the field is first read, and it runs it once even when
                // several threads reach the class at the same moment. Every call returns that one
                // object, so a reference kept by one caller sees the assignments made through any
                // other.
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Each default string is parsed by the converter for the property type, using the
        /// invariant culture rather than the user's locale. A fresh profile with nothing stored
        /// reads this parsed value. The debugger attribute makes the accessors non-user code, so
        /// Just My Code steps over them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LastChannelNumber {
            get {
                // The indexer returns object, and the cast unboxes it to int. Stored values are
                // deserialized through the declared property type, so what comes back from the
                // file already has that type. Every getter below follows the same pattern with its
                // own type.
                return ((int)(this["LastChannelNumber"]));
            }
            set {
                // The setter boxes and stores the value as given, with no range or format check.
                // This holds for every setter in this class, so any limits on a value have to be
                // enforced by the code that assigns it.
                this["LastChannelNumber"] = value;
            }
        }
        
        /// <summary>
        /// PointConverter turns "0, 0" into Point(0, 0). A first run therefore reads the top-left
        /// origin. From this value alone, code that restores the window cannot tell a position
        /// never saved from one really saved at the origin.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Point LastPosition {
            get {
                // Point is a struct, so unboxing hands the caller its own copy. Changing X on that
                // copy leaves the stored entry as it was, and the compiler rejects
                // Settings.Default.LastPosition.X = 5 outright because the property returns a
                // value. A changed position has to be built as a new Point and assigned through
                // the setter. Point.IsEmpty is true for the default, because both coordinates are
                // zero.
                return ((global::System.Drawing.Point)(this["LastPosition"]));
            }
            set {
                // The base class first raises SettingChanging. Only when no handler cancels does
                // it store the value and then raise PropertyChanged with this key text, so a
                // PropertyChanged handler already sees the new value in place.
                this["LastPosition"] = value;
            }
        }
        
        /// <summary>
        /// WindowMode and FullScreen are separate flags, and both default to False. Nothing here
        /// keeps them exclusive, so both can be stored True at the same time, and any code that
        /// reads both has to decide which one takes precedence.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WindowMode {
            get {
                return ((bool)(this["WindowMode"]));
            }
            set {
                this["WindowMode"] = value;
            }
        }
        
        /// <summary>
        /// The default text "True" goes through boolean parsing, which ignores letter case, so
        /// "true" would give the same value. This flag and ShowStatusStripDetails both start True
        /// and are stored apart, so switching one off leaves the other on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool StatusBarView {
            get {
                return ((bool)(this["StatusBarView"]));
            }
            set {
                this["StatusBarView"] = value;
            }
        }
        
        /// <summary>
        /// This entry defaults to False while EpgFs defaults to True. They are separate keys, so a
        /// profile can hold any of the four combinations, and nothing here derives one from the
        /// other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool FullScreen {
            get {
                return ((bool)(this["FullScreen"]));
            }
            set {
                this["FullScreen"] = value;
            }
        }
        
        /// <summary>
        /// This is empty until the user sets it, so a first run has no folder path here. Any code
        /// that builds a path from it needs a value check first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RecFolder {
            get {
                return ((string)(this["RecFolder"]));
            }
            set {
                // Null is accepted and stored. The cast in the getter turns null into null, not
                // into the empty default, so after such an assignment readers get null back. A
                // check with string.IsNullOrEmpty covers both a fresh profile and a null
                // assignment.
                this["RecFolder"] = value;
            }
        }
        
        /// <summary>
        /// SizeConverter gives Size(0, 0) here, so a fresh profile reads a width and height of
        /// zero. Code restoring the window needs to handle zero as the state before any size has
        /// been stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Size LastSize {
            get {
                // Size.IsEmpty is true for the default because width and height are both zero, so
                // one call tells whether a size has been stored yet. As with the Point entries,
                // the unboxed Size is a copy, and changing its Width does nothing until the whole
                // Size is assigned back.
                return ((global::System.Drawing.Size)(this["LastSize"]));
            }
            set {
                this["LastSize"] = value;
            }
        }
        
        /// <summary>
        /// This entry starts as the empty string, not null, so Length is 0 on a fresh profile.
        /// Whatever text is assigned later comes back exactly as saved, with no trimming and no
        /// change of case.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string InterfaceName {
            get {
                return ((string)(this["InterfaceName"]));
            }
            set {
                this["InterfaceName"] = value;
            }
        }
        
        /// <summary>
        /// A fresh profile reads 50. The default is parsed as an Int32 with the invariant culture,
        /// and the setter accepts any int, zero and negatives included, so any limits come from the
        /// code that assigns it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TimeShiftValue {
            get {
                return ((int)(this["TimeShiftValue"]));
            }
            set {
                this["TimeShiftValue"] = value;
            }
        }
        
        /// <summary>
        /// This is the only negative default in the class. int is signed and the setter does not
        /// check anything, so offsets of either sign are stored exactly as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int RecStartOffset {
            get {
                return ((int)(this["RecStartOffset"]));
            }
            set {
                this["RecStartOffset"] = value;
            }
        }
        
        /// <summary>
        /// With RecStartOffset at -3 and this entry at 0, the two defaults differ by 3. They are
        /// stored under separate keys and nothing here relates them, so any pair of ints can be
        /// saved together, and changing one leaves the other as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int RecStopOffset {
            get {
                return ((int)(this["RecStopOffset"]));
            }
            set {
                this["RecStopOffset"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True. Like every bool in this class, when Save runs it is written
        /// to the per-user file as the text True or False and parsed back the same way on the next
        /// load.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool WindowViewPIPV1 {
            get {
                return ((bool)(this["WindowViewPIPV1"]));
            }
            set {
                this["WindowViewPIPV1"] = value;
            }
        }
        
        /// <summary>
        /// The literal text "default" is a stored string like any other, not a reference back to
        /// these attributes. The same word is the default of LastAr, AudioAPI and AudioSpeakers,
        /// and each of these entries is independent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string language {
            get {
                return ((string)(this["language"]));
            }
            set {
                this["language"] = value;
            }
        }
        
        /// <summary>
        /// This entry defaults to True, as EPGView and StatusBarView do. Each has its own key, so
        /// turning one off leaves the others unchanged. The key text matches the property spelling
        /// letter for letter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool treeviev {
            get {
                return ((bool)(this["treeviev"]));
            }
            set {
                this["treeviev"] = value;
            }
        }
        
        /// <summary>
        /// splitter and splitter2 both default to 1 and are separate int entries. Nothing here
        /// relates them to each other or to any size, so a stored value comes back exactly as
        /// assigned, even zero or negative.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int splitter {
            get {
                return ((int)(this["splitter"]));
            }
            set {
                this["splitter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool EPGView {
            get {
                return ((bool)(this["EPGView"]));
            }
            set {
                this["EPGView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int splitter2 {
            get {
                return ((int)(this["splitter2"]));
            }
            set {
                this["splitter2"] = value;
            }
        }
        
        /// <summary>
        /// "Yellow" resolves to the named known color, so == against Color.Yellow holds for the
        /// default. A color with the same ARGB built from numbers, for example one picked in a
        /// color dialog and stored back, does not compare equal with ==. Use ToArgb() when values
        /// can come from either source.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color OSDcolor {
            get {
                return ((global::System.Drawing.Color)(this["OSDcolor"]));
            }
            set {
                // When Save writes this entry, ColorConverter writes a named color as its name.
                // Any other color is written as numbers, with alpha first only when it is not 255.
                // So a color built from numbers comes back after a reload as an unnamed color,
                // even if its ARGB matches a known name.
                this["OSDcolor"] = value;
            }
        }
        
        /// <summary>
        /// White is a named known color, the same default that SideBarBackColor uses, and the two
        /// are kept under separate keys. White.ToArgb() is -1, because all four channels are 255
        /// and the top bit of the resulting int makes it negative.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color EPGBackColor {
            get {
                return ((global::System.Drawing.Color)(this["EPGBackColor"]));
            }
            set {
                this["EPGBackColor"] = value;
            }
        }
        
        
        /// <summary>
        /// FontConverter reads this as family Arial, size 9.75 in points, Regular style. At 96 DPI
        /// that is 9.75 × 96 / 72 = 13 pixels for the em height.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 9.75pt")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font EPGFont {
            get {
                return ((global::System.Drawing.Font)(this["EPGFont"]));
            }
            // The setter accepts a Font of any family, size or style. When saved, FontConverter
            // writes it as text in the same form as the default: family first, then the size with
            // its unit, then style only when it is not Regular.
            set {
                this["EPGFont"] = value;
            }
        }
        
        
        /// <summary>
        /// This has the same family and size as EPGFont with style=Bold added, so the two defaults
        /// differ only in the Bold flag. They are separate entries, so changing one leaves the
        /// other as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 9.75pt, style=Bold")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font EPGHighFont {
            get {
                return ((global::System.Drawing.Font)(this["EPGHighFont"]));
            }
            set {
                this["EPGHighFont"] = value;
            }
        }
        
        /// <summary>
        /// "8, 8, 8" is not a color name, so ColorConverter reads it as red, green and blue of 8
        /// each, with alpha 255. The result is Color.FromArgb(255, 8, 8, 8), which is near black.
        /// Because it is not a named color, Name gives the hex text "ff080808". Color equality also
        /// compares whether a color is named, so this value never equals Color.Black with ==.
        /// Compare ToArgb() results instead.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8, 8, 8")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color TableBackColor_v2 {
            get {
                return ((global::System.Drawing.Color)(this["TableBackColor_v2"]));
            }
            set {
                this["TableBackColor_v2"] = value;
            }
        }
        
        /// <summary>
        /// Black is a named color, so == against Color.Black holds for this default. Its ToArgb()
        /// is -16777216, with alpha 255 and every color channel 0. TableBackColor_v2's 8, 8, 8
        /// gives -16250872, so the two near-black defaults differ even when compared by ARGB.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color EPGTextColor {
            get {
                return ((global::System.Drawing.Color)(this["EPGTextColor"]));
            }
            set {
                this["EPGTextColor"] = value;
            }
        }
        
        /// <summary>
        /// Teal is the known color with red 0 and green and blue at 128 each. Its ToArgb() is
        /// -16777216 + 0x8080 = -16744320. This entry and EPGTextColor are stored apart, so
        /// changing the plain text color leaves this one as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Teal")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color EPGHighTextColor {
            get {
                return ((global::System.Drawing.Color)(this["EPGHighTextColor"]));
            }
            set {
                this["EPGHighTextColor"] = value;
            }
        }
        
        /// <summary>
        /// White text against the near-black TableBackColor_v2 default. The two colors are
        /// independent entries, and nothing here stops a user from storing the same color for both.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color TableTextColor {
            get {
                return ((global::System.Drawing.Color)(this["TableTextColor"]));
            }
            set {
                this["TableTextColor"] = value;
            }
        }
        
        /// <summary>
        /// This defaults to True, so any profile with no stored value for this key reads True. That
        /// includes a first run, or any run that starts with a per-user config file that does not
        /// yet hold this entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool UpgradeSettings {
            get {
                return ((bool)(this["UpgradeSettings"]));
            }
            set {
                this["UpgradeSettings"] = value;
            }
        }
        
        /// <summary>
        /// String == is ordinal and case-sensitive, so a test against "Blend" is false for this
        /// default "blend". Nothing here limits the text to a known set of words, so any string
        /// that is stored is returned as is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("blend")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoDeinterlaceMethodV1 {
            get {
                return ((string)(this["VideoDeinterlaceMethodV1"]));
            }
            set {
                this["VideoDeinterlaceMethodV1"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True while VideoDXVA defaults to False. The two are read and
        /// stored separately, and setting one never changes the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool VideoHardwareYuv {
            get {
                return ((bool)(this["VideoHardwareYuv"]));
            }
            set {
                this["VideoHardwareYuv"] = value;
            }
        }
        
        /// <summary>
        /// This entry has the same White default as EPGBackColor but its own key, so a change to
        /// one background color leaves the other untouched.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color SideBarBackColor {
            get {
                return ((global::System.Drawing.Color)(this["SideBarBackColor"]));
            }
            set {
                this["SideBarBackColor"] = value;
            }
        }
        
        /// <summary>
        /// 9.75pt comes to 13 pixels at 96 DPI, the same size as the EPG fonts, though the family
        /// differs.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 9.75pt")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font SidebarFont {
            get {
                return ((global::System.Drawing.Font)(this["SidebarFont"]));
            }
            set {
                this["SidebarFont"] = value;
            }
        }
        
        /// <summary>
        /// The default is Black, against SideBarBackColor's White. The two entries are independent,
        /// so a user can store the same color in both, and nothing here compares them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Color SidebarFontColor {
            get {
                return ((global::System.Drawing.Color)(this["SidebarFontColor"]));
            }
            set {
                this["SidebarFontColor"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True. KeyOSD, OSDcolor, OSDXposition, OSDYposition and OSDTImeout
        /// are separate keys, and they keep their values whatever this flag holds.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool OSDshow {
            get {
                return ((bool)(this["OSDshow"]));
            }
            set {
                this["OSDshow"] = value;
            }
        }
        
        /// <summary>
        /// The default is parsed by the member name of the View enum, giving View.List. Any member
        /// of that enum can be stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("List")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.View EPGListView {
            get {
                // View.List has the value 3 in that enum. The setter accepts any View, including a
                // number cast to View that names no member, because enums are not range-checked.
                // The unbox here then returns that number unchanged.
                return ((global::System.Windows.Forms.View)(this["EPGListView"]));
            }
            set {
                this["EPGListView"] = value;
            }
        }
        
        /// <summary>
        /// Sort choices are free text, not an enum, so nothing here rejects an unknown word. The
        /// defaults differ between lists: "numbers" here, "channels" for FavSort, "names" for
        /// GroupSort and the singular "channel" for RightClickSort. Comparisons against these must
        /// use the exact spelling and casing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("numbers")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AllSortBy {
            get {
                return ((string)(this["AllSortBy"]));
            }
            set {
                this["AllSortBy"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True while EPGPlugin defaults to empty. A fresh profile therefore
        /// reads the flag as on with no plugin name stored, and code that uses both has to handle
        /// that pairing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool EnableEpgplugin {
            get {
                return ((bool)(this["EnableEpgplugin"]));
            }
            set {
                this["EnableEpgplugin"] = value;
            }
        }
        
        /// <summary>
        /// The four arrow defaults parse by member name: Left is 37, Up 38, Right 39 and Down 40.
        /// None carries a modifier bit, so when the key is pressed alone each default equals both
        /// KeyCode and KeyData.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Left")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyLEFT {
            get {
                // The unbox needs a boxed Keys. Keys is an enum over int, so one value holds the
                // key code in its low bits and the Shift, Control and Alt flags above them. A
                // binding with modifiers still comes back as a single value.
                return ((global::System.Windows.Forms.Keys)(this["KeyLEFT"]));
            }
            set {
                this["KeyLEFT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Right")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyRIGHT {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyRIGHT"]));
            }
            set {
                this["KeyRIGHT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Up")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyUP {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyUP"]));
            }
            set {
                this["KeyUP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Down")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyDOWN {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyDOWN"]));
            }
            set {
                this["KeyDOWN"] = value;
            }
        }
        
        /// <summary>
        /// A plain letter default like "W" has no modifier bits. It equals KeyCode, but compared
        /// with KeyData it stops matching while Shift, Ctrl or Alt is held, because those bits are
        /// then part of KeyData.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("W")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyMinimal {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyMinimal"]));
            }
            set {
                this["KeyMinimal"] = value;
            }
        }
        
        /// <summary>
        /// F parses to Keys.F, 70. KeyRec's F7 is a different member, Keys.F7 with value 118, so by
        /// default these two bindings do not collide even though both names start with F.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("F")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyFullScreen {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyFullScreen"]));
            }
            set {
                this["KeyFullScreen"] = value;
            }
        }
        
        /// <summary>
        /// T is Keys.T, 84, with no modifier bits. The class keeps no map from keys back to
        /// entries, so working out which binding a pressed key belongs to means comparing it with
        /// the Key entries one at a time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("T")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyTable {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyTable"]));
            }
            set {
                this["KeyTable"] = value;
            }
        }
        
        /// <summary>
        /// S is Keys.S, 83. KeySurf defaults to Shift+S, which has the same key code plus the Shift
        /// bit, 65536 + 83 = 65619. A test on KeyCode alone matches both bindings, while a test on
        /// KeyData tells them apart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeySnapshot {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeySnapshot"]));
            }
            set {
                this["KeySnapshot"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("F7")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyRec {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyRec"]));
            }
            set {
                this["KeyRec"] = value;
            }
        }
        
        /// <summary>
        /// A is Keys.A, 65. The letter members of Keys equal the codes of the upper-case letters,
        /// so C for KeyPictSet is 67, M for KeyMute is 77 and R for KeyRecall is 82.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyAR {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyAR"]));
            }
            set {
                this["KeyAR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyPictSet {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyPictSet"]));
            }
            set {
                this["KeyPictSet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("M")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyMute {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyMute"]));
            }
            set {
                this["KeyMute"] = value;
            }
        }
        
        /// <summary>
        /// Space is Keys.Space, 32, with no modifier bits. The stored value is the enum member, not
        /// the space character, although the two numbers happen to be equal.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Space")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyPause {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyPause"]));
            }
            set {
                this["KeyPause"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("R")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyRecall {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyRecall"]));
            }
            set {
                this["KeyRecall"] = value;
            }
        }
        
        /// <summary>
        /// "Add" and "Subtract" are the numeric keypad plus and minus keys. The plus and minus keys
        /// on the main row are different Keys values and do not match these defaults.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Add")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyFaster {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyFaster"]));
            }
            set {
                this["KeyFaster"] = value;
            }
        }
        
        /// <summary>
        /// Keypad minus is Keys.Subtract, 109, and keypad plus is Keys.Add, 107. The main-row keys
        /// are Keys.OemMinus, 189, and Keys.Oemplus, 187. A test against these defaults needs the
        /// keypad codes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Subtract")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeySlower {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeySlower"]));
            }
            set {
                this["KeySlower"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("O")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyOSD {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyOSD"]));
            }
            set {
                this["KeyOSD"] = value;
            }
        }
        
        /// <summary>
        /// This is a plain int with default 2, not an enum, so nothing here limits which numbers
        /// can be stored or says what each one selects.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MouseSetChannel {
            get {
                return ((int)(this["MouseSetChannel"]));
            }
            set {
                this["MouseSetChannel"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to False. MouseForVolume is a separate flag, also False by default,
        /// and nothing here ties the two together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool MouseSwap {
            get {
                return ((bool)(this["MouseSwap"]));
            }
            set {
                this["MouseSwap"] = value;
            }
        }
        
        /// <summary>
        /// As with LastPosition, a profile that never stored this location reads Point(0, 0).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Point ShowInNewWindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["ShowInNewWindowLocation"]));
            }
            set {
                this["ShowInNewWindowLocation"] = value;
            }
        }
        
        /// <summary>
        /// The default is the mixed-case text "Direct3d". An ordinal comparison against any other
        /// casing fails. StringComparison.OrdinalIgnoreCase is the way to match it without regard
        /// to case.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Direct3d")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoOutV3 {
            get {
                return ((string)(this["VideoOutV3"]));
            }
            set {
                this["VideoOutV3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool EpgFs {
            get {
                return ((bool)(this["EpgFs"]));
            }
            set {
                this["EpgFs"] = value;
            }
        }
        
        /// <summary>
        /// Declared as short, so only values from -32768 to 32767 fit. The getter unboxes to short,
        /// matching what the setter stores.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short VistaHack {
            get {
                return ((short)(this["VistaHack"]));
            }
            // A constant such as 1 converts to short by itself, but an int variable needs an
            // explicit cast. In the default unchecked context that cast keeps the low 16 bits, so
            // (short)40000 gives 40000 - 65536 = -25536.
            set {
                this["VistaHack"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("L")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyLanguage {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyLanguage"]));
            }
            set {
                this["KeyLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("E")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyEPG {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyEPG"]));
            }
            set {
                this["KeyEPG"] = value;
            }
        }
        
        /// <summary>
        /// The default is 20, against 22 for EPGDetailsFontSize. These plain ints are separate from
        /// the Font entries, so changing EPGFont leaves them as they were. A zero or negative size
        /// is stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGDetailsTableFontSize {
            get {
                return ((int)(this["EPGDetailsTableFontSize"]));
            }
            set {
                this["EPGDetailsTableFontSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("22")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGDetailsFontSize {
            get {
                return ((int)(this["EPGDetailsFontSize"]));
            }
            set {
                this["EPGDetailsFontSize"] = value;
            }
        }
        
        /// <summary>
        /// A fresh profile reads 62 here and 64 for EPGPopUpHeight. They are two unrelated entries,
        /// and nothing here derives one from the other or from the font size numbers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("62")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGDetailsTableRowSize {
            get {
                return ((int)(this["EPGDetailsTableRowSize"]));
            }
            set {
                this["EPGDetailsTableRowSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGPopUpHeight {
            get {
                return ((int)(this["EPGPopUpHeight"]));
            }
            set {
                this["EPGPopUpHeight"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True and is separate from EPGBackColor, which keeps its stored
        /// color whether this flag is on or off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool EPGBackground {
            get {
                return ((bool)(this["EPGBackground"]));
            }
            set {
                this["EPGBackground"] = value;
            }
        }
        
        /// <summary>
        /// A fresh profile reads 60. Like every int entry here, the value comes back exactly as
        /// last assigned, with no clamp to a screen or window size.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGDetailsWidth {
            get {
                return ((int)(this["EPGDetailsWidth"]));
            }
            set {
                this["EPGDetailsWidth"] = value;
            }
        }
        
        /// <summary>
        /// As with LastSize, a profile that never stored this size reads zero width and zero
        /// height.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Size ShowInNewWindowSize {
            get {
                return ((global::System.Drawing.Size)(this["ShowInNewWindowSize"]));
            }
            set {
                this["ShowInNewWindowSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("P")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyPip {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyPip"]));
            }
            set {
                this["KeyPip"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LastAr {
            get {
                return ((string)(this["LastAr"]));
            }
            set {
                this["LastAr"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AudioAPI {
            get {
                return ((string)(this["AudioAPI"]));
            }
            set {
                this["AudioAPI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AudioSpeakers {
            get {
                return ((string)(this["AudioSpeakers"]));
            }
            set {
                this["AudioSpeakers"] = value;
            }
        }
        
        /// <summary>
        /// The default is the word "auto", while LastAr, AudioAPI and AudioSpeakers use "default".
        /// Each entry is compared as plain text, so the two words are distinct values and neither
        /// means the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("auto")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AudioDolbyProLogic {
            get {
                return ((string)(this["AudioDolbyProLogic"]));
            }
            set {
                this["AudioDolbyProLogic"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to False, as AudioSPDIFPass does. The two are stored apart, and
        /// nothing here stops both from being True at once.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AudioNormalize {
            get {
                return ((bool)(this["AudioNormalize"]));
            }
            set {
                this["AudioNormalize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AudioSPDIFPass {
            get {
                return ((bool)(this["AudioSPDIFPass"]));
            }
            set {
                this["AudioSPDIFPass"] = value;
            }
        }
        
        /// <summary>
        /// The default is 0. int is signed, so negative values are kept as readily as positive
        /// ones, and the setter stores any of them unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int AudioSync {
            get {
                return ((int)(this["AudioSync"]));
            }
            set {
                this["AudioSync"] = value;
            }
        }
        
        /// <summary>
        /// The four picture entries all default to 100 and are kept under separate keys. Changing
        /// one through its setter leaves the other three untouched, and none is capped at 100 or at
        /// any other bound here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PictureBrightnessV1 {
            get {
                return ((int)(this["PictureBrightnessV1"]));
            }
            set {
                this["PictureBrightnessV1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PictureContrastV1 {
            get {
                return ((int)(this["PictureContrastV1"]));
            }
            set {
                this["PictureContrastV1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PictureGammaV1 {
            get {
                return ((int)(this["PictureGammaV1"]));
            }
            set {
                this["PictureGammaV1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PictureSaturationV1 {
            get {
                return ((int)(this["PictureSaturationV1"]));
            }
            set {
                this["PictureSaturationV1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool RemoteMode2 {
            get {
                return ((bool)(this["RemoteMode2"]));
            }
            set {
                this["RemoteMode2"] = value;
            }
        }
        
        /// <summary>
        /// These are three separate ints: 20 here, 24 for EPGpopupYOffset and 60 for
        /// EPGverticalOffset. EpgPopUpXOffset is yet another entry, with its own default of 0, and
        /// none of them is derived from the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGhorizontalOffset {
            get {
                return ((int)(this["EPGhorizontalOffset"]));
            }
            set {
                this["EPGhorizontalOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGpopupYOffset {
            get {
                return ((int)(this["EPGpopupYOffset"]));
            }
            set {
                this["EPGpopupYOffset"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGverticalOffset {
            get {
                return ((int)(this["EPGverticalOffset"]));
            }
            set {
                this["EPGverticalOffset"] = value;
            }
        }
        
        /// <summary>
        /// OSDXposition and OSDYposition are two ints of 25 each, not one Point. They are assigned
        /// and saved one at a time, each under its own lock, so a reader on another thread can see
        /// a new X together with the old Y.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int OSDXposition {
            get {
                return ((int)(this["OSDXposition"]));
            }
            set {
                this["OSDXposition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int OSDYposition {
            get {
                return ((int)(this["OSDYposition"]));
            }
            set {
                this["OSDYposition"] = value;
            }
        }
        
        /// <summary>
        /// A fresh profile reads 3000 here and 7000 for EPGPopUpTimeOut. Both are whole ints, and
        /// zero or negative values are stored without complaint.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int OSDTImeout {
            get {
                return ((int)(this["OSDTImeout"]));
            }
            set {
                this["OSDTImeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7000")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EPGPopUpTimeOut {
            get {
                return ((int)(this["EPGPopUpTimeOut"]));
            }
            set {
                this["EPGPopUpTimeOut"] = value;
            }
        }
        
        /// <summary>
        /// These are four separate ints, 28, 40, 180 and 370 by default. Built into one Rectangle,
        /// they give Right 28 + 180 = 208 and Bottom 40 + 370 = 410. Each is saved alone, so
        /// changing two of them is not one step.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("28")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TableXpos {
            get {
                return ((int)(this["TableXpos"]));
            }
            set {
                this["TableXpos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TableYpos {
            get {
                return ((int)(this["TableYpos"]));
            }
            set {
                this["TableYpos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TableWidth {
            get {
                return ((int)(this["TableWidth"]));
            }
            set {
                this["TableWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("370")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TableHeight {
            get {
                return ((int)(this["TableHeight"]));
            }
            set {
                this["TableHeight"] = value;
            }
        }
        
        /// <summary>
        /// 8.25pt at 96 DPI is 8.25 × 96 / 72 = 11 pixels. TableFontFS and TableFontNORM share this
        /// default but are stored under separate keys. Editing one does not change the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt, style=Bold")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font TableFontFS {
            get {
                return ((global::System.Drawing.Font)(this["TableFontFS"]));
            }
            set {
                this["TableFontFS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt, style=Bold")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Drawing.Font TableFontNORM {
            get {
                return ((global::System.Drawing.Font)(this["TableFontNORM"]));
            }
            set {
                this["TableFontNORM"] = value;
            }
        }
        
        /// <summary>
        /// This is empty by default, like the other path and name strings in this class. Callers
        /// see no plugin name until one has been stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EPGPlugin {
            get {
                return ((string)(this["EPGPlugin"]));
            }
            set {
                this["EPGPlugin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ScreenSaver {
            get {
                return ((bool)(this["ScreenSaver"]));
            }
            set {
                this["ScreenSaver"] = value;
            }
        }
        
        /// <summary>
        /// This entry starts empty and is plain text. Any string is accepted and returned exactly
        /// as stored, so an empty result means either nothing has been stored yet or an empty value
        /// was assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ChecForNewLastPlaylist {
            get {
                return ((string)(this["ChecForNewLastPlaylist"]));
            }
            set {
                this["ChecForNewLastPlaylist"] = value;
            }
        }
        
        /// <summary>
        /// Attribute arguments must be compile-time constants. The two literals are joined at
        /// compile time into one default string, query part included, so where the text is split
        /// has no effect on the value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lists.example/channels-1/channel-lists.xml?attredirects" +
            "=0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CheckForNewURI {
            // The value comes back as a string, not a Uri. Code that needs a Uri has to parse it
            // and handle a stored value that does not parse.
            get {
                return ((string)(this["CheckForNewURI"]));
            }
            set {
                this["CheckForNewURI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EpgPopUpXOffset {
            get {
                return ((int)(this["EpgPopUpXOffset"]));
            }
            set {
                this["EpgPopUpXOffset"] = value;
            }
        }
        
        /// <summary>
        /// This is a whole number with default 40. Nothing here caps it at 100 or keeps it above 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int EpgPopUpWidthPercent {
            get {
                return ((int)(this["EpgPopUpWidthPercent"]));
            }
            set {
                this["EpgPopUpWidthPercent"] = value;
            }
        }
        
        /// <summary>
        /// The default is the lower-case word "right". Any text is accepted, so ordinal comparisons
        /// have to use this exact casing to match the default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("right")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EpgPopUpAlign {
            get {
                return ((string)(this["EpgPopUpAlign"]));
            }
            set {
                this["EpgPopUpAlign"] = value;
            }
        }
        
        /// <summary>
        /// "0.9" is parsed with the invariant culture, so the decimal point is a dot on every
        /// machine, even where the locale writes decimals with a comma. The float holds the nearest
        /// binary value, about 0.899999976. Widened to double it is not equal to 0.9, so compare
        /// with a tolerance rather than exact equality.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.9")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public float OsdSizeFactor {
            get {
                // The unbox needs a boxed float. The setter takes only float, so a double literal
                // such as 0.9 must be written 0.9f or cast before it can be assigned.
                return ((float)(this["OsdSizeFactor"]));
            }
            set {
                this["OsdSizeFactor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AllwaysOnTop {
            get {
                return ((bool)(this["AllwaysOnTop"]));
            }
            set {
                this["AllwaysOnTop"] = value;
            }
        }
        
        /// <summary>
        /// A fresh profile reads 7. No range is enforced here, so a stored value outside whatever
        /// scale the player uses is kept as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LastVolume {
            get {
                return ((int)(this["LastVolume"]));
            }
            set {
                this["LastVolume"] = value;
            }
        }
        
        /// <summary>
        /// X is Keys.X, 88. Among the default bindings in this class, the letters W, F, T, S, A, C,
        /// M, R, O, L, E, P, X and U are all different. The shifted and Ctrl variants, the arrows,
        /// F7, Space, Add and Subtract are distinct values too.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("X")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyTeletext {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyTeletext"]));
            }
            set {
                this["KeyTeletext"] = value;
            }
        }
        
        /// <summary>
        /// The default is the two-letter text "ts". Any other text is stored as given, and nothing
        /// here checks it against a list of formats.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ts")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RecordingFormat {
            get {
                return ((string)(this["RecordingFormat"]));
            }
            set {
                this["RecordingFormat"] = value;
            }
        }
        
        /// <summary>
        /// This counter is kept as an int. In C#'s default unchecked context, ++ on 2147483647
        /// wraps to -2147483648. It is read and written as two separate locked calls, as noted on
        /// the shared instance.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LastSnapShotnUM {
            get {
                return ((int)(this["LastSnapShotnUM"]));
            }
            set {
                this["LastSnapShotnUM"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True, while TranscodeDeinterlace defaults to False. The two are
        /// independent entries, and either can change without the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool RecRaw {
            get {
                return ((bool)(this["RecRaw"]));
            }
            set {
                this["RecRaw"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool TranscodeDeinterlace {
            get {
                return ((bool)(this["TranscodeDeinterlace"]));
            }
            set {
                this["TranscodeDeinterlace"] = value;
            }
        }
        
        /// <summary>
        /// CheckForNewDelete and CheckForNewRename both default to False. They are stored apart
        /// from each other and from CheckForNewURI.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CheckForNewDelete {
            get {
                return ((bool)(this["CheckForNewDelete"]));
            }
            set {
                this["CheckForNewDelete"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool CheckForNewRename {
            get {
                return ((bool)(this["CheckForNewRename"]));
            }
            set {
                this["CheckForNewRename"] = value;
            }
        }
        
        /// <summary>
        /// This entry starts empty. An assigned empty string and a value never stored read the
        /// same, so callers cannot tell the two apart from this property.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserAgent {
            get {
                return ((string)(this["UserAgent"]));
            }
            set {
                this["UserAgent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("U")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeySubtitles {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeySubtitles"]));
            }
            set {
                this["KeySubtitles"] = value;
            }
        }
        
        /// <summary>
        /// This int entry and the string VideoDeinterlaceMethodV1 are separate keys. Setting one
        /// never updates the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int VideoDeinterlace {
            get {
                return ((int)(this["VideoDeinterlace"]));
            }
            set {
                this["VideoDeinterlace"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Overscan {
            get {
                return ((bool)(this["Overscan"]));
            }
            set {
                this["Overscan"] = value;
            }
        }
        
        /// <summary>
        /// Each per-channel flag is its own stored entry, and all of them default to False. Turning
        /// one on leaves the rest unchanged, PerChEnabledV1 included.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChAspectRatio {
            get {
                return ((bool)(this["PerChAspectRatio"]));
            }
            set {
                this["PerChAspectRatio"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChZoomRatioV1 {
            get {
                return ((bool)(this["PerChZoomRatioV1"]));
            }
            set {
                this["PerChZoomRatioV1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChVolume {
            get {
                return ((bool)(this["PerChVolume"]));
            }
            set {
                this["PerChVolume"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChDeinterlace {
            get {
                return ((bool)(this["PerChDeinterlace"]));
            }
            set {
                this["PerChDeinterlace"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChAudioPidV3 {
            get {
                return ((bool)(this["PerChAudioPidV3"]));
            }
            set {
                this["PerChAudioPidV3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChSubtitlePidV3 {
            get {
                return ((bool)(this["PerChSubtitlePidV3"]));
            }
            set {
                this["PerChSubtitlePidV3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PerChEnabledV1 {
            get {
                return ((bool)(this["PerChEnabledV1"]));
            }
            set {
                this["PerChEnabledV1"] = value;
            }
        }
        
        /// <summary>
        /// SubtitlePrefLang and AudioPrefLang both start empty and hold free text. Nothing here
        /// checks them against a list of languages, and their casing is kept as stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string SubtitlePrefLang {
            get {
                return ((string)(this["SubtitlePrefLang"]));
            }
            set {
                this["SubtitlePrefLang"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string AudioPrefLang {
            get {
                return ((string)(this["AudioPrefLang"]));
            }
            set {
                this["AudioPrefLang"] = value;
            }
        }
        
        /// <summary>
        /// The default is 0. The value is a signed int, and the setter does not check it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SubtitleYPos {
            get {
                return ((int)(this["SubtitleYPos"]));
            }
            set {
                this["SubtitleYPos"] = value;
            }
        }
        
        /// <summary>
        /// "1" parses to 1.0f. That value is exact in binary, so an equality test against 1 holds
        /// for the default, unlike the 0.9 factor above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public float VideoZoom {
            get {
                return ((float)(this["VideoZoom"]));
            }
            set {
                this["VideoZoom"] = value;
            }
        }
        
        /// <summary>
        /// This flag defaults to True. LastNode and LastChannelNumber keep their stored values
        /// whatever this flag holds, because nothing here clears them when it is False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool RememberLastSelectedChan {
            get {
                return ((bool)(this["RememberLastSelectedChan"]));
            }
            set {
                this["RememberLastSelectedChan"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool MouseForVolume {
            get {
                return ((bool)(this["MouseForVolume"]));
            }
            set {
                this["MouseForVolume"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowStatusStripDetails {
            get {
                return ((bool)(this["ShowStatusStripDetails"]));
            }
            set {
                this["ShowStatusStripDetails"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Password {
            get {
                return ((string)(this["Password"]));
            }
            set {
                this["Password"] = value;
            }
        }
        
        /// <summary>
        /// KeysConverter reads "Shift+N" as one flags value, Keys.N | Keys.Shift. Comparing it with
        /// KeyEventArgs.KeyData matches. KeyEventArgs.KeyCode strips the modifier bits, so it never
        /// equals a binding like this one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Shift+N")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyNormalView {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyNormalView"]));
            }
            set {
                this["KeyNormalView"] = value;
            }
        }
        
        /// <summary>
        /// Shift+Q is Keys.Q, 81, plus Keys.Shift, 65536, so the stored value is 65617.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Shift+Q")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyQuit {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyQuit"]));
            }
            set {
                this["KeyQuit"] = value;
            }
        }
        
        /// <summary>
        /// Nothing here keeps key bindings distinct. KeyMute "M", KeyMinimize "Shift+M" and
        /// KeyToTray "Ctrl+M" are three different values only because the modifiers are part of the
        /// value. A user can store the same key for two actions, and this class will not object.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Shift+M")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyMinimize {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyMinimize"]));
            }
            set {
                this["KeyMinimize"] = value;
            }
        }
        
        /// <summary>
        /// KeysConverter reads "Ctrl" as Keys.Control, 131072, so Ctrl+M is 131072 + 77 = 131149.
        /// Shift+M on KeyMinimize is 65536 + 77 = 65613, and plain M on KeyMute is 77. Masking with
        /// Keys.KeyCode reduces all three to 77.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ctrl+M")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeyToTray {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeyToTray"]));
            }
            set {
                this["KeyToTray"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Shift+S")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.Keys KeySurf {
            get {
                return ((global::System.Windows.Forms.Keys)(this["KeySurf"]));
            }
            set {
                this["KeySurf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("channels")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string FavSort {
            get {
                return ((string)(this["FavSort"]));
            }
            set {
                this["FavSort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("names")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string GroupSort {
            get {
                return ((string)(this["GroupSort"]));
            }
            set {
                this["GroupSort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("@All")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LastNode {
            get {
                return ((string)(this["LastNode"]));
            }
            set {
                this["LastNode"] = value;
            }
        }
        
        /// <summary>
        /// This path string starts empty. XmltvSortingNeeded is a separate flag and does not change
        /// when this entry is set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string XmltvFile {
            get {
                return ((string)(this["XmltvFile"]));
            }
            set {
                this["XmltvFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool XmltvSortingNeeded {
            get {
                return ((bool)(this["XmltvSortingNeeded"]));
            }
            set {
                this["XmltvSortingNeeded"] = value;
            }
        }
        
        /// <summary>
        /// This is kept as plain text. Nothing here parses it or checks what is later joined to it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("udp://@")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PlaylistPrefix {
            get {
                return ((string)(this["PlaylistPrefix"]));
            }
            set {
                this["PlaylistPrefix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AutoPlayBack {
            get {
                return ((bool)(this["AutoPlayBack"]));
            }
            set {
                this["AutoPlayBack"] = value;
            }
        }

        /// <summary>
        /// This flag defaults to False. LastVolume keeps its own stored number whatever this flag
        /// holds, so the two entries are read and written independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool AudioisMute
        {
            get
            {
                return ((bool)(this["AudioisMute"]));
            }
            set
            {
                this["AudioisMute"] = value;
            }
        }
        
        /// <summary>
        /// The default is the singular "channel", unlike FavSort's "channels". The two strings are
        /// not equal.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("channel")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string RightClickSort {
            get {
                return ((string)(this["RightClickSort"]));
            }
            set {
                this["RightClickSort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool RecommendedSettings {
            get {
                return ((bool)(this["RecommendedSettings"]));
            }
            set {
                this["RecommendedSettings"] = value;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool VideoDXVA
        {
            get {
                return ((bool)(this["VideoDXVA"]));
            }
            set {
                this["VideoDXVA"] = value;
            }
        }


        /// <summary>
        /// This flag defaults to False. splitter and splitter2 keep their stored values whatever
        /// this flag holds.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool SwapPanels
        {
            get {
                return ((bool)(this["SwapPanels"]));
            }
            set {
                this["SwapPanels"] = value;
            }
        }

    }
}
