#pragma warning disable 1591

namespace CyleRel.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Questa classe Ë stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure rigenerare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyleRel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietÓ CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap app {
            get {
                object obj = ResourceManager.GetObject("app", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap backup {
            get {
                object obj = ResourceManager.GetObject("backup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap banner_ralmetec {
            get {
                object obj = ResourceManager.GetObject("banner_ralmetec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.IO.UnmanagedMemoryStream.
        /// </summary>
        public static System.IO.UnmanagedMemoryStream beep {
            get {
                return ResourceManager.GetStream("beep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap box {
            get {
                object obj = ResourceManager.GetObject("box", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap check_round {
            get {
                object obj = ResourceManager.GetObject("check_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap circle_info_solid {
            get {
                object obj = ResourceManager.GetObject("circle_info_solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap comment_dots_solid {
            get {
                object obj = ResourceManager.GetObject("comment_dots_solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string create_tables {
            get {
                return ResourceManager.GetString("create_tables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string EN_privacy_policy {
            get {
                return ResourceManager.GetString("EN_privacy_policy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap error_round {
            get {
                object obj = ResourceManager.GetObject("error_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap flag_checkered {
            get {
                object obj = ResourceManager.GetObject("flag_checkered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap flag_checkered1 {
            get {
                object obj = ResourceManager.GetObject("flag_checkered1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap flag_checkered2 {
            get {
                object obj = ResourceManager.GetObject("flag_checkered2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap gear_solid {
            get {
                object obj = ResourceManager.GetObject("gear_solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap glass_magnifying_white {
            get {
                object obj = ResourceManager.GetObject("glass_magnifying_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Byte[].
        /// </summary>
        public static byte[] impinj {
            get {
                object obj = ResourceManager.GetObject("impinj", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string IT_privacy_policy {
            get {
                return ResourceManager.GetString("IT_privacy_policy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap link_white {
            get {
                object obj = ResourceManager.GetObject("link_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_64x64 {
            get {
                object obj = ResourceManager.GetObject("logo_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_chiaro {
            get {
                object obj = ResourceManager.GetObject("logo_chiaro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_ralmetec {
            get {
                object obj = ResourceManager.GetObject("logo_ralmetec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_round_ico {
            get {
                object obj = ResourceManager.GetObject("logo_round_ico", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logo_scritta_540x264 {
            get {
                object obj = ResourceManager.GetObject("logo_scritta_540x264", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap plus_solid {
            get {
                object obj = ResourceManager.GetObject("plus_solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ranking_white {
            get {
                object obj = ResourceManager.GetObject("ranking_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rf_running {
            get {
                object obj = ResourceManager.GetObject("rf_running", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rf_status {
            get {
                object obj = ResourceManager.GetObject("rf_status", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Black {
            get {
                return ResourceManager.GetString("Roboto_Black", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_BlackItalic {
            get {
                return ResourceManager.GetString("Roboto_BlackItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Bold {
            get {
                return ResourceManager.GetString("Roboto_Bold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_BoldItalic {
            get {
                return ResourceManager.GetString("Roboto_BoldItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Italic {
            get {
                return ResourceManager.GetString("Roboto_Italic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Light {
            get {
                return ResourceManager.GetString("Roboto_Light", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_LightItalic {
            get {
                return ResourceManager.GetString("Roboto_LightItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Medium {
            get {
                return ResourceManager.GetString("Roboto_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_MediumItalic {
            get {
                return ResourceManager.GetString("Roboto_MediumItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Regular {
            get {
                return ResourceManager.GetString("Roboto_Regular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_Thin {
            get {
                return ResourceManager.GetString("Roboto_Thin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        public static string Roboto_ThinItalic {
            get {
                return ResourceManager.GetString("Roboto_ThinItalic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rugged {
            get {
                object obj = ResourceManager.GetObject("rugged", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rugged1 {
            get {
                object obj = ResourceManager.GetObject("rugged1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Spin_1s_200px {
            get {
                object obj = ResourceManager.GetObject("Spin_1s_200px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap users {
            get {
                object obj = ResourceManager.GetObject("users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap water {
            get {
                object obj = ResourceManager.GetObject("water", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
