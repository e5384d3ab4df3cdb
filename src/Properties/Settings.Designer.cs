namespace ZENRATRO.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|/zenratro.mdb")]
        public string zenratroConnectionString
        {
            get
            {
                return ((string)(this["zenratroConnectionString"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("picture")]
        public string txml
        {
            get
            {
                return ((string)(this["txml"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("logo.jpg")]
        public string gstb
        {
            get
            {
                return ((string)(this["gstb"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("血液检测报告")]
        public string bgbt
        {
            get
            {
                return ((string)(this["bgbt"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("本报告仅对所检样本负责，供临床参考。")]
        public string bgyj
        {
            get
            {
                return ((string)(this["bgyj"]));
            }
        }
    }
}
