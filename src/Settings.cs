using System;
using System.Windows.Forms;
using CDBurnerXP.IO;

namespace CDBurnerXP
{
    /// <summary>
    /// Values of a form, kept under the form's type name in the registry.
    /// </summary>
    public static class Settings
    {
        private static readonly ISettingsProvider m_Provider = new RegistrySettingsProvider(@"Software\CsLib");

        public static object GetValue(Form form, string name, object defaultValue)
        {
            return m_Provider.GetValue(form.GetType().Name, name) ?? defaultValue;
        }

        public static void SetValue(Form form, string name, object value)
        {
            m_Provider.SetValue(Convert.ToString(value), form.GetType().Name, name);
        }
    }
}
