namespace Raylib.UI.Controls {
    /// <summary>
    ///   Une classe de ressource fortement typ≈e pour la recherche des chaÓnes localis≈es, etc.
    /// </summary>
    // Cette classe a ≈t≈ g≈n≈r≈e automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis rÈexÈcutez ResGen
    // avec l'option /str ou recrÈez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Msg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Msg() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisÈe par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Raylib.UI.Controls.Msg", typeof(Msg).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propri≈t≈ CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources en utilisant cette classe de ressource fortement typ≈e.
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
        
        /// <summary>
        ///   Recherche une chaÓne localis≈e semblable ‡ {0} is out of range! 
        ///You have to enter value from 0 to 255 ..
        /// </summary>
        internal static string VALUE_OUT_OF_RANGE {
            get {
                return ResourceManager.GetString("VALUE_OUT_OF_RANGE", resourceCulture);
            }
        }
    }
}
