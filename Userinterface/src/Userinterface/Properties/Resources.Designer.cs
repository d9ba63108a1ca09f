namespace Userinterface.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Userinterface.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static System.Drawing.Bitmap Channel__Add_32x32 {
            get {
                object obj = ResourceManager.GetObject("Channel__Add_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Channel_Add_24x24 {
            get {
                object obj = ResourceManager.GetObject("Channel_Add_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Channel_Delete_24x24 {
            get {
                object obj = ResourceManager.GetObject("Channel_Delete_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Channel_Delete_32x32 {
            get {
                object obj = ResourceManager.GetObject("Channel_Delete_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap DataBlock_add_24x24 {
            get {
                object obj = ResourceManager.GetObject("DataBlock_add_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap DataBlock_add_32x32 {
            get {
                object obj = ResourceManager.GetObject("DataBlock_add_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap DataBlock_delete_24x24 {
            get {
                object obj = ResourceManager.GetObject("DataBlock_delete_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap DataBlock_delete_32x32 {
            get {
                object obj = ResourceManager.GetObject("DataBlock_delete_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Device_add_24x24 {
            get {
                object obj = ResourceManager.GetObject("Device_add_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Device_add_32x32 {
            get {
                object obj = ResourceManager.GetObject("Device_add_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Device_delete_24x24 {
            get {
                object obj = ResourceManager.GetObject("Device_delete_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Device_delete_32x32 {
            get {
                object obj = ResourceManager.GetObject("Device_delete_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Device_Upload_24x24 {
            get {
                object obj = ResourceManager.GetObject("Device_Upload_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Driver_40x21 {
            get {
                object obj = ResourceManager.GetObject("Driver_40x21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Driver_40x40 {
            get {
                object obj = ResourceManager.GetObject("Driver_40x40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Enter_Full_Screen {
            get {
                object obj = ResourceManager.GetObject("Enter_Full_Screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EnterFullScreen {
            get {
                object obj = ResourceManager.GetObject("EnterFullScreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Exit_Full_Screen {
            get {
                object obj = ResourceManager.GetObject("Exit_Full_Screen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap HelpAbout {
            get {
                object obj = ResourceManager.GetObject("HelpAbout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap HelpAboutPicture {
            get {
                object obj = ResourceManager.GetObject("HelpAboutPicture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap HelpPicture_SOLNENIA {
            get {
                object obj = ResourceManager.GetObject("HelpPicture_SOLNENIA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap icons8_Neue_Datei_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-Neue Datei-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap icons8_Ordner_öffnen_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-Ordner öffnen-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap icons8_Speichern_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-Speichern-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap icons8_Speichern_als_16 {
            get {
                object obj = ResourceManager.GetObject("icons8-Speichern als-16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Mailer {
            get {
                object obj = ResourceManager.GetObject("Mailer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap ObjectDuplicate_32x32 {
            get {
                object obj = ResourceManager.GetObject("ObjectDuplicate_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap ObjectEdit_32x32 {
            get {
                object obj = ResourceManager.GetObject("ObjectEdit_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap OK {
            get {
                object obj = ResourceManager.GetObject("OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap OnlineHelp {
            get {
                object obj = ResourceManager.GetObject("OnlineHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap SplashPicture_SOLNENIA {
            get {
                object obj = ResourceManager.GetObject("SplashPicture_SOLNENIA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap Stop_red_icon {
            get {
                object obj = ResourceManager.GetObject("Stop-red-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap WebHelp {
            get {
                object obj = ResourceManager.GetObject("WebHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
