namespace Nikkud.Properties {
    /// <summary>
    ///   מחלקת משאבים מוקלדת עבור חיפוש מחרוזות מותאמות Localized וכו'.
    /// </summary>
    // שכתבה המחלקה על־ידי כלי כגון ResGen או Visual Studio.
    // כדי להוסיף או להסיר חבר, ערוך את קובץ הפרויקט .ResX ואז הרץ מחדש את ResGen
    // עם אפשרות /str, או הבנה מחדש של פרויקט VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   מחזירה את מופע ה-ResourceManager במטמון המשתמש במחלקה זו.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Nikkud.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   דורסת את המאפיין CurrentUICulture של תהליליך הנוכחי לכל
        ///   חיפושי משאבים באמצעות מחלקת משאבים מוקלדת זו.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
