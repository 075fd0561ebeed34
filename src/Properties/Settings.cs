/*
 * Exposes one shared application-settings object for the program through the static Default
 * property.
 */
namespace SharpPicLumen.Properties
{


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.12.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Created once and wrapped by ApplicationSettingsBase.Synchronized, so every caller of
        /// Default shares this thread-synchronized instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Auto-Generated")]
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
