namespace CyreTec.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyreTec.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon ico_check_ok
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_check_ok", resourceCulture); }
        }

        internal static System.Drawing.Icon Error
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Error", resourceCulture); }
        }

        internal static System.Drawing.Icon Information
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Information", resourceCulture); }
        }
    }
}
