namespace MibeNia.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MibeNia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap bland_a
        {
            get
            {
                object obj = ResourceManager.GetObject("bland_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bland_b
        {
            get
            {
                object obj = ResourceManager.GetObject("bland_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_down_center
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_down_center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_normal_back
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_normal_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_normal_center
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_normal_center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_normal_parser_l
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_normal_parser_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_normal_parser_r
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_normal_parser_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_over_center
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_over_center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close
        {
            get
            {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap custom_l
        {
            get
            {
                object obj = ResourceManager.GetObject("custom_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap headericon
        {
            get
            {
                object obj = ResourceManager.GetObject("headericon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string help
        {
            get
            {
                return ResourceManager.GetString("help", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap icon_256_i
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_256_i", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_off
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_on
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string IDS_APPLICATION_NAME
        {
            get
            {
                return ResourceManager.GetString("IDS_APPLICATION_NAME", resourceCulture);
            }
        }

        internal static string IDS_CANCEL
        {
            get
            {
                return ResourceManager.GetString("IDS_CANCEL", resourceCulture);
            }
        }

        internal static string IDS_ENABLE2ND
        {
            get
            {
                return ResourceManager.GetString("IDS_ENABLE2ND", resourceCulture);
            }
        }

        internal static string IDS_EXIT
        {
            get
            {
                return ResourceManager.GetString("IDS_EXIT", resourceCulture);
            }
        }

        internal static string IDS_HELP
        {
            get
            {
                return ResourceManager.GetString("IDS_HELP", resourceCulture);
            }
        }

        internal static string IDS_MSG_DELETE_PROFILE
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_DELETE_PROFILE", resourceCulture);
            }
        }

        internal static string IDS_NEWPROFILE
        {
            get
            {
                return ResourceManager.GetString("IDS_NEWPROFILE", resourceCulture);
            }
        }

        internal static string IDS_OK
        {
            get
            {
                return ResourceManager.GetString("IDS_OK", resourceCulture);
            }
        }

        internal static string IDS_PREVIEW
        {
            get
            {
                return ResourceManager.GetString("IDS_PREVIEW", resourceCulture);
            }
        }

        internal static string IDS_PROFILE_CUSTOM
        {
            get
            {
                return ResourceManager.GetString("IDS_PROFILE_CUSTOM", resourceCulture);
            }
        }

        internal static string IDS_PROFILE_SSVL
        {
            get
            {
                return ResourceManager.GetString("IDS_PROFILE_SSVL", resourceCulture);
            }
        }

        internal static string IDS_PROFILE_SSVR
        {
            get
            {
                return ResourceManager.GetString("IDS_PROFILE_SSVR", resourceCulture);
            }
        }

        internal static string IDS_PROFILE_WSVL
        {
            get
            {
                return ResourceManager.GetString("IDS_PROFILE_WSVL", resourceCulture);
            }
        }

        internal static string IDS_PROFILE_WSVR
        {
            get
            {
                return ResourceManager.GetString("IDS_PROFILE_WSVR", resourceCulture);
            }
        }

        internal static string IDS_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("IDS_SETTINGS", resourceCulture);
            }
        }

        internal static string IDS_TEMPLATENAME
        {
            get
            {
                return ResourceManager.GetString("IDS_TEMPLATENAME", resourceCulture);
            }
        }

        internal static string IDS_TURNOFFSPLIT
        {
            get
            {
                return ResourceManager.GetString("IDS_TURNOFFSPLIT", resourceCulture);
            }
        }

        internal static string IDS_TURNONSPLIT
        {
            get
            {
                return ResourceManager.GetString("IDS_TURNONSPLIT", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap movie_work_12_9_l
        {
            get
            {
                object obj = ResourceManager.GetObject("movie_work_12_9_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap movie_work_l
        {
            get
            {
                object obj = ResourceManager.GetObject("movie_work_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sprit_screen
        {
            get
            {
                object obj = ResourceManager.GetObject("sprit_screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap work_movie_9_12_l
        {
            get
            {
                object obj = ResourceManager.GetObject("work_movie_9_12_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap work_movie_l
        {
            get
            {
                object obj = ResourceManager.GetObject("work_movie_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
