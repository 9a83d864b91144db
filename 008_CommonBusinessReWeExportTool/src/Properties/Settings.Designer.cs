namespace Common.Business.ReWe.ExportTool.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8097/sdn-local-debug/rest")]
        public string SDNServer {
            get {
                return ((string)(this["SDNServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8097/sdn-local-debug/oauth")]
        public string SDNOAuth {
            get {
                return ((string)(this["SDNOAuth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$(SDNSERVER)/DirectoryService/CreateSession")]
        public string CreateSession {
            get {
                return ((string)(this["CreateSession"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$(SDNOAUTH)/token?clientnumber=$(CLIENTNUMBER)&username=$(USERNAME)&password=$(PASS" +
            "WORD)&redirect_uri=$(SDNMAINPAGE)&response_type=code&client_id=<client-id>&client_secret" +
            "=<client-secret>&grant_type=password")]
        public string TokenService {
            get {
                return ((string)(this["TokenService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8097/spa_localhost/main.html")]
        public string SDNMainPage {
            get {
                return ((string)(this["SDNMainPage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$(SDNSERVER)/fileservice/upload/$(NAMESPACE)/$(DOMAIN)/$(IMPORTSERVICE)?domainid=$" +
            "(DOMAINID)&sid=$(SESSIONID)&orga=$(ORGANIZATIONID)&format=$(FORMAT)")]
        public string UploadFile {
            get {
                return ((string)(this["UploadFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$(SDNSERVER)/DirectoryService/EnumOrganizationResources?sid=$(SESSIONID)&selection=$(" +
            "SELECTION)")]
        public string EnumOrganizations {
            get {
                return ((string)(this["EnumOrganizations"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$(SDNSERVER)/DirectoryService/GetNavigation?sid=$(SESSIONID)&type=$(TYPE)&resourceI" +
            "d=$(ORGANIZATIONID)")]
        public string GetNavigation {
            get {
                return ((string)(this["GetNavigation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("test")]
        public string SDNUserName {
            get {
                return ((string)(this["SDNUserName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<password>")]
        public string SDNPasswort {
            get {
                return ((string)(this["SDNPasswort"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public string SDNClientNumber {
            get {
                return ((string)(this["SDNClientNumber"]));
            }
        }
    }
}
