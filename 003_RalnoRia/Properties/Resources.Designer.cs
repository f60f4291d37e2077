namespace RalnoRia.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("RalnoRia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Information_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Information_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap TV_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TV_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_absence_vsichni_zam_16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_absence_vsichni_zam_16x16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_absence_vsichni_zam_32x32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_absence_vsichni_zam_32x32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icons8_update_left_rotation_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_update_left_rotation_32", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_app_inserted_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_app_inserted_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_check_bad
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_check_bad", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_check_ok
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_check_ok", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_galsanix_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_galsanix_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_galsanix_edited_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_galsanix_edited_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_galsanix_imported_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_galsanix_imported_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_nocni_smena_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_nocni_smena_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_transparent_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_transparent_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_user_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_user_16x16", resourceCulture); }
        }

        internal static System.Drawing.Icon ico_warning_16x16
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ico_warning_16x16", resourceCulture); }
        }
    }
}
