// The simple calculators' last entries, kept per user between runs; Settings.settings lists them
// with their defaults.
namespace SimpleCalculators.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal SimpleFlavorCurrentPercentage {
            get {
                return ((decimal)(this["SimpleFlavorCurrentPercentage"]));
            }
            set {
                this["SimpleFlavorCurrentPercentage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public decimal SimpleFlavorDesiredPercentage {
            get {
                return ((decimal)(this["SimpleFlavorDesiredPercentage"]));
            }
            set {
                this["SimpleFlavorDesiredPercentage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleFlavorAmount {
            get {
                return ((decimal)(this["SimpleFlavorAmount"]));
            }
            set {
                this["SimpleFlavorAmount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal SimpleFlavorGrams {
            get {
                return ((decimal)(this["SimpleFlavorGrams"]));
            }
            set {
                this["SimpleFlavorGrams"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleDesiredPG {
            get {
                return ((decimal)(this["SimpleDesiredPG"]));
            }
            set {
                this["SimpleDesiredPG"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleJuiceVolume {
            get {
                return ((decimal)(this["SimpleJuiceVolume"]));
            }
            set {
                this["SimpleJuiceVolume"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal SimpleJuiceGrams {
            get {
                return ((decimal)(this["SimpleJuiceGrams"]));
            }
            set {
                this["SimpleJuiceGrams"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal SimpleJuicePG {
            get {
                return ((decimal)(this["SimpleJuicePG"]));
            }
            set {
                this["SimpleJuicePG"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public decimal SimpleNicVolDMG {
            get {
                return ((decimal)(this["SimpleNicVolDMG"]));
            }
            set {
                this["SimpleNicVolDMG"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleNicVolDQ {
            get {
                return ((decimal)(this["SimpleNicVolDQ"]));
            }
            set {
                this["SimpleNicVolDQ"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal SimpleNicVolMG1 {
            get {
                return ((decimal)(this["SimpleNicVolMG1"]));
            }
            set {
                this["SimpleNicVolMG1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public decimal SimpleNicVolMG2 {
            get {
                return ((decimal)(this["SimpleNicVolMG2"]));
            }
            set {
                this["SimpleNicVolMG2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public decimal SimpleNicQ2DNic {
            get {
                return ((decimal)(this["SimpleNicQ2DNic"]));
            }
            set {
                this["SimpleNicQ2DNic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal SimpleNicQ2Nic1 {
            get {
                return ((decimal)(this["SimpleNicQ2Nic1"]));
            }
            set {
                this["SimpleNicQ2Nic1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public decimal SimpleNicQ2Nic2 {
            get {
                return ((decimal)(this["SimpleNicQ2Nic2"]));
            }
            set {
                this["SimpleNicQ2Nic2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleNicQ2Vol1 {
            get {
                return ((decimal)(this["SimpleNicQ2Vol1"]));
            }
            set {
                this["SimpleNicQ2Vol1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleAdjustNicVolume {
            get {
                return ((decimal)(this["SimpleAdjustNicVolume"]));
            }
            set {
                this["SimpleAdjustNicVolume"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal SimpleAdjustNicCurrent {
            get {
                return ((decimal)(this["SimpleAdjustNicCurrent"]));
            }
            set {
                this["SimpleAdjustNicCurrent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public decimal SimpleAdjustNicDesired {
            get {
                return ((decimal)(this["SimpleAdjustNicDesired"]));
            }
            set {
                this["SimpleAdjustNicDesired"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public decimal SimpleAdjustNicStrength {
            get {
                return ((decimal)(this["SimpleAdjustNicStrength"]));
            }
            set {
                this["SimpleAdjustNicStrength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal SimpleAdjustNicGrams {
            get {
                return ((decimal)(this["SimpleAdjustNicGrams"]));
            }
            set {
                this["SimpleAdjustNicGrams"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleNicMixVol1 {
            get {
                return ((decimal)(this["SimpleNicMixVol1"]));
            }
            set {
                this["SimpleNicMixVol1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public decimal SimpleNicMixNic1 {
            get {
                return ((decimal)(this["SimpleNicMixNic1"]));
            }
            set {
                this["SimpleNicMixNic1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimpleNicMixVol2 {
            get {
                return ((decimal)(this["SimpleNicMixVol2"]));
            }
            set {
                this["SimpleNicMixVol2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal SimpleNicMixNic2 {
            get {
                return ((decimal)(this["SimpleNicMixNic2"]));
            }
            set {
                this["SimpleNicMixNic2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimplePGVGMixVol1 {
            get {
                return ((decimal)(this["SimplePGVGMixVol1"]));
            }
            set {
                this["SimplePGVGMixVol1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public decimal SimplePGVGMixPG1 {
            get {
                return ((decimal)(this["SimplePGVGMixPG1"]));
            }
            set {
                this["SimplePGVGMixPG1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimplePGVGMixVG1 {
            get {
                return ((decimal)(this["SimplePGVGMixVG1"]));
            }
            set {
                this["SimplePGVGMixVG1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimplePGVGMixVol2 {
            get {
                return ((decimal)(this["SimplePGVGMixVol2"]));
            }
            set {
                this["SimplePGVGMixVol2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SimplePGVGMixPG2 {
            get {
                return ((decimal)(this["SimplePGVGMixPG2"]));
            }
            set {
                this["SimplePGVGMixPG2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public decimal SimplePGVGMixVG2 {
            get {
                return ((decimal)(this["SimplePGVGMixVG2"]));
            }
            set {
                this["SimplePGVGMixVG2"] = value;
            }
        }
    }
}
