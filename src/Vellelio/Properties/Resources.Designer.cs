namespace Vellelio.Properties {
    /// <summary>
    ///   Trieda prostriedku so silnými typmi pre vyhľadávanie lokalizovaných reťazcov a ďalších funkcií.
    /// </summary>
    // Táto trieda bola vygenerovaná automaticky triedou StronglyTypedResourceBuilder
    // triedou prostredníctvom nástroja ako ResGen alebo Visual Studio.
    // Ak chcete pridať alebo odstrániť člena, upravte súbor .ResX a potom znova spustite ResGen
    // s prepínačom /str alebo znova zostavte svoj projekt VS.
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
        ///   Vráti ukladaciu triedu ResourceManager používanú touto triedou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Vellelio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Prepíše vlastnosť CurrentUICulture aktuálneho vlákna na základe tejto
        ///   prostriedku so silnými typmi vyhľadávania.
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
