namespace changesize.Properties {
    /// <summary>
    ///   Egy erősen kötött erőforrásosztály adott lokalizált karakterláncok lekérséhez stb.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("changesize.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Icon iconmulti {
            get {
                object obj = ResourceManager.GetObject("iconmulti", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap about { get { return GetBitmap("about"); } }
        internal static global::System.Drawing.Bitmap bold { get { return GetBitmap("bold"); } }
        internal static global::System.Drawing.Bitmap bolddark { get { return GetBitmap("bolddark"); } }
        internal static global::System.Drawing.Bitmap change { get { return GetBitmap("change"); } }
        internal static global::System.Drawing.Bitmap changedark { get { return GetBitmap("changedark"); } }
        internal static global::System.Drawing.Bitmap cs { get { return GetBitmap("cs"); } }
        internal static global::System.Drawing.Bitmap custom { get { return GetBitmap("custom"); } }
        internal static global::System.Drawing.Bitmap darklight { get { return GetBitmap("darklight"); } }
        internal static global::System.Drawing.Bitmap darklightdark { get { return GetBitmap("darklightdark"); } }
        internal static global::System.Drawing.Bitmap de { get { return GetBitmap("de"); } }
        internal static global::System.Drawing.Bitmap decblack { get { return GetBitmap("decblack"); } }
        internal static global::System.Drawing.Bitmap decwhite { get { return GetBitmap("decwhite"); } }
        internal static global::System.Drawing.Bitmap en { get { return GetBitmap("en"); } }
        internal static global::System.Drawing.Bitmap es { get { return GetBitmap("es"); } }
        internal static global::System.Drawing.Bitmap exit { get { return GetBitmap("exit"); } }
        internal static global::System.Drawing.Bitmap fa { get { return GetBitmap("fa"); } }
        internal static global::System.Drawing.Bitmap fr { get { return GetBitmap("fr"); } }
        internal static global::System.Drawing.Bitmap hu { get { return GetBitmap("hu"); } }
        internal static global::System.Drawing.Bitmap incblack { get { return GetBitmap("incblack"); } }
        internal static global::System.Drawing.Bitmap incwhite { get { return GetBitmap("incwhite"); } }
        internal static global::System.Drawing.Bitmap it { get { return GetBitmap("it"); } }
        internal static global::System.Drawing.Bitmap kr { get { return GetBitmap("kr"); } }
        internal static global::System.Drawing.Bitmap nl { get { return GetBitmap("nl"); } }
        internal static global::System.Drawing.Bitmap number1 { get { return GetBitmap("number1"); } }
        internal static global::System.Drawing.Bitmap number1dark { get { return GetBitmap("number1dark"); } }
        internal static global::System.Drawing.Bitmap number2 { get { return GetBitmap("number2"); } }
        internal static global::System.Drawing.Bitmap number2dark { get { return GetBitmap("number2dark"); } }
        internal static global::System.Drawing.Bitmap number3 { get { return GetBitmap("number3"); } }
        internal static global::System.Drawing.Bitmap number3dark { get { return GetBitmap("number3dark"); } }
        internal static global::System.Drawing.Bitmap number4 { get { return GetBitmap("number4"); } }
        internal static global::System.Drawing.Bitmap number4dark { get { return GetBitmap("number4dark"); } }
        internal static global::System.Drawing.Bitmap number5 { get { return GetBitmap("number5"); } }
        internal static global::System.Drawing.Bitmap pl { get { return GetBitmap("pl"); } }
        internal static global::System.Drawing.Bitmap ptbr { get { return GetBitmap("ptbr"); } }
        internal static global::System.Drawing.Bitmap redsignal { get { return GetBitmap("redsignal"); } }
        internal static global::System.Drawing.Bitmap refresh { get { return GetBitmap("refresh"); } }
        internal static global::System.Drawing.Bitmap refreshdark { get { return GetBitmap("refreshdark"); } }
        internal static global::System.Drawing.Bitmap rightarrow { get { return GetBitmap("rightarrow"); } }
        internal static global::System.Drawing.Bitmap ro { get { return GetBitmap("ro"); } }
        internal static global::System.Drawing.Bitmap ru { get { return GetBitmap("ru"); } }
        internal static global::System.Drawing.Bitmap top { get { return GetBitmap("top"); } }
        internal static global::System.Drawing.Bitmap topdark { get { return GetBitmap("topdark"); } }
        internal static global::System.Drawing.Bitmap topdarkon { get { return GetBitmap("topdarkon"); } }
        internal static global::System.Drawing.Bitmap toplighton { get { return GetBitmap("toplighton"); } }
        internal static global::System.Drawing.Bitmap tr { get { return GetBitmap("tr"); } }
        internal static global::System.Drawing.Bitmap zhcn { get { return GetBitmap("zhcn"); } }
        internal static global::System.Drawing.Bitmap zhtw { get { return GetBitmap("zhtw"); } }
    }
}
