/*
 * Pairs a display name with an AdamType and, depending on the constructor, a 4000-series or
 * 500-series subtype. The subtype that is not supplied is set to 0. ToString returns only the
 * name, so anything that renders the object as text shows the name. GetAdamType exposes the
 * series.
 */
using Advantech.Adam;

namespace Advantech.AdamForm.FormGroupConfigRS485
{
    public class ComboItem
    {
        /// <summary>
        /// Both subtype fields are zeroed, so this item carries only a series and a name.
        /// </summary>
        public ComboItem(string name, AdamType adam_type)
        {
            this.m_name = name;
            this.m_adam_type = adam_type;
            this.m_adam4000_type = 0;
            this.m_adam500_type = 0;
        }

        public ComboItem(string name, AdamType adam_type, Adam4000Type adam_4000_type)
        {
            this.m_name = name;
            this.m_adam_type = adam_type;
            this.m_adam4000_type = adam_4000_type;
            this.m_adam500_type = 0;
        }

        public ComboItem(string name, AdamType adam_type, Adam500Type adam_500_type)
        {
            this.m_name = name;
            this.m_adam_type = adam_type;
            this.m_adam4000_type = 0;
            this.m_adam500_type = adam_500_type;
        }

        public AdamType GetAdamType()
        {
            return m_adam_type;
        }

        public override string ToString()
        {
            return m_name;
        }

        private AdamType m_adam_type;
        private Adam4000Type m_adam4000_type;
        private Adam500Type m_adam500_type;
        private string m_name = string.Empty;
    }
}
