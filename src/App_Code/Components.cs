using System.Configuration;
namespace EvreTix.Components
{
    public class SiteConfig
    {
        public static SiteConfig SiteOption = new SiteConfig();
        /// <summary>
        /// Root-relative folder of the uploaded files, from the UploadDir setting of Web.config.
        /// </summary>
        public string UploadDir
        {
            get { return ConfigurationManager.AppSettings["UploadDir"]; }
        }
    }
}
