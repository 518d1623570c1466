using System.Net;

namespace ZenroRioVersionCheck
{
    /// <summary>
    /// The version check of this add-in.
    /// </summary>
    class XwordVersionChecker : BaseVersionChecker
    {
        public XwordVersionChecker(WebClient webclient, string zenrorio_url)
            : base(webclient, zenrorio_url)
        {
        }

        /// <summary>
        /// An "AdminInstall" value means an administrator installed the add-in, so no upgrade is
        /// offered to the user; null means there is none.
        /// </summary>
        protected override string GetUpgradeRegistryCheck()
        {
            return IxvoDex.Util.GetRegistryValue("AdminInstall");
        }
    }
}
