namespace Dorlevel.Infrastructure.Contracts.Resource {
    /// <summary>
    ///   Yerelleştirilmiş dizeleri aramak gibi işlemler için, tür kesin olarak belirlenmiş bir kaynak sınıfı.
    /// </summary>
    // Bu sınıf ResGen veya Visual Studio gibi bir araç tarafından StronglyTypedResourceBuilder
    // sınıfı kullanılarak otomatik olarak oluşturuldu.
    // Bir üye eklemek veya kaldırmak için, yalnızca .ResX dosyanızı düzenleyip ResGen'i yeniden
    // çalıştırın veya Visual Studio projenizi yeniden derleyin.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class InstallLogCodeResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InstallLogCodeResource() {
        }
        
        /// <summary>
        ///   Bu sınıf tarafından kullanılan önbelleğe alınmış ResourceManager örneğini döndürür.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorlevel.Infrastructure.Contracts.Resource.InstallLogCodeResource", typeof(InstallLogCodeResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Bu geçerli iş parçacığı için CurrentUICulture özelliğini, tüm
        ///   kaynak araması için bu üst düzey sınıfın bilinen kaynaklarını geçersiz kılmak için kullanın.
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
        
        internal static string C10 {
            get {
                return ResourceManager.GetString("C10", resourceCulture);
            }
        }
        
        internal static string C11 {
            get {
                return ResourceManager.GetString("C11", resourceCulture);
            }
        }
        
        internal static string C12 {
            get {
                return ResourceManager.GetString("C12", resourceCulture);
            }
        }
        
        internal static string C13 {
            get {
                return ResourceManager.GetString("C13", resourceCulture);
            }
        }
        
        internal static string C14 {
            get {
                return ResourceManager.GetString("C14", resourceCulture);
            }
        }
        
        internal static string C2 {
            get {
                return ResourceManager.GetString("C2", resourceCulture);
            }
        }
        
        internal static string C5 {
            get {
                return ResourceManager.GetString("C5", resourceCulture);
            }
        }
        
        internal static string C6 {
            get {
                return ResourceManager.GetString("C6", resourceCulture);
            }
        }
        
        internal static string C7 {
            get {
                return ResourceManager.GetString("C7", resourceCulture);
            }
        }
        
        internal static string C8 {
            get {
                return ResourceManager.GetString("C8", resourceCulture);
            }
        }
        
        internal static string C9 {
            get {
                return ResourceManager.GetString("C9", resourceCulture);
            }
        }
    }
}
