/*
 * Holds the minimum and recommended versions as System.Version, parsed in the constructor, so a
 * malformed string throws there.
 */
using System;

namespace ZenroRioVersionCheck
{
    class VersionInfo
    {
        const string VERSION_INFO_FORMAT_STR = "Minimal Version Required : {0}\n Recommended Version : {1}";

        public Version Min { get; set; }
        public Version Recommended { get; set; }

        public VersionInfo(string min, string recommended)
        {
            Min = Version.Parse(min);
            Recommended = Version.Parse(recommended);
        }

        public override string ToString()
        {
            return String.Format(VERSION_INFO_FORMAT_STR, Min.ToString(), Recommended.ToString());
        }
    }
}
