namespace Advantech.CompOPC.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\\OPC\\DatabaseADAM.mdb")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string DatabaseConnectionStringOPC {
            get {
                return ((string)(this["DatabaseConnectionStringOPC"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"D:\\DevWork\\OPC\\OPC Server\\Modb" +
            "usTCP\\ModbusTCP\\CommonFiles\\Database.mdb\"")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string DatabaseConnectionStringTCP {
            get {
                return ((string)(this["DatabaseConnectionStringTCP"]));
            }
        }
    }
}
namespace Advantech.CompOPC.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
    }
}
namespace Advantech.CompOPC.Properties {
    internal sealed partial class Settings {
        private void SettingChangingEventHandler(global::System.Object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(global::System.Object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}

namespace Advantech.CompOPC.Properties {
    internal partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Set Configuration String
        /// </summary>
        public bool SetConnectionString(string strConnectionDatabase, string strConnectionString)
        {
            try
            {
                this[strConnectionDatabase] = strConnectionString; 
                return true;
            }
            catch
            {
                return false;
            }
        }            
    }
}
