namespace App.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageResources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.GetString(1), typeof(ImageResources).Assembly);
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


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap access
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(72), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap activate
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(85), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap add
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(102), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap add_42
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(109), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap arrow_down
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(122), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap arrow_up
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(143), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap attachment_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(160), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap attachment_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(185), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap buy
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(216), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap buy_now
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(223), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap calendar
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(238), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap calendar_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(255), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap calendar_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(276), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap calendar1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(305), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap calender
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(324), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap calender2
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(341), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap cart
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(360), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap check
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(369), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap close
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(380), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap contacts
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(391), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap contacts_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(408), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap day_view
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(437), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Day_View1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(454), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap desktop
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(473), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap desktop_black
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(488), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap DfaultProfileImage
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(515), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Directory
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(552), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap down
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(571), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Drive
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(580), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Drive_W
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(591), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap email
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(606), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap email_loading
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(617), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap eml
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(644), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap eml_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(651), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap excel
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(668), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap exit
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(679), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap export
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(688), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap file
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(701), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Folder
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(710), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Folder_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(723), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap folder_search
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(740), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap folder_search_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(767), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap folder1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(798), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap folders
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(813), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap html
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(828), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap html1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(837), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap image
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(848), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap index
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(859), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap journals
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(870), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap journals_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(887), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap loading
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(916), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap logo
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(931), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap logo1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(940), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mail
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(951), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mail_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(960), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mails
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(981), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mails_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(992), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mht
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1013), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mhtml
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1020), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap month_view
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1031), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Month_View1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1052), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap mp3
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1075), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap msg
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1082), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap msg_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1089), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap notes
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1106), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap notes_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1117), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap ost_to_pst
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1140), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap ost_to_pst_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1161), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap outlook
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1192), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap pdf
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1207), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap pdf_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1214), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Plus
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1231), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Plus_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1240), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap powerpoint
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1253), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap preview
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1274), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Profile
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1289), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap profile_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1304), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Profile_blue
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1323), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Profile_small
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1348), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Read
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1375), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Read_Attachment
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1384), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Remove
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1415), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Remove_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1428), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap rtf
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1445), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Save
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1452), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap scan
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1461), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap search
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1470), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap search_small
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1483), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap search_small_1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1508), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap search1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1537), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap System_desktop_icon
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1552), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap taks2
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1591), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap task
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1602), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap task_hover
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1611), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap task2
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1632), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap text
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1643), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap thumb_14339683180Desktop
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1652), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap txt
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1701), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap uncheck
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1708), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Unread
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1723), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap Unread_Attachment
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1736), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap up
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1771), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap vcf
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1776), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap videos
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1783), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap word
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1796), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap xml
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1805), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }


        internal static global::System.Drawing.Bitmap zip_file
        {
            get
            {
                object obj = ResourceManager.GetObject(StringTable.GetString(1812), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

    }
}
