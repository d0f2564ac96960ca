using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The site survey of a WISE module's web page (FormAdamRESTfulEmbedHtml): the wireless page
    /// (FormAdamWireless) of the module, listing the access points it finds and setting the one
    /// it joins.
    /// </summary>
    public class FormWiseSiteSurvey : FormAdamWireless
    {
        public FormWiseSiteSurvey(AdamInformation i_adamObject)
            : base(i_adamObject)
        {
        }
    }
}
