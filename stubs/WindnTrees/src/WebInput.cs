// Stands in for the WindnTrees.ICRUDS.Standard request object: what a web or mobile client posts as JSON.
using System.Collections.Generic;

namespace WindnTrees.ICRUDS.Standard
{
    public class WebInput
    {
        public string key { get; set; }
        public string keyword { get; set; }
        public string signin_userid { get; set; }
        public string signin_password { get; set; }
        public WebRecord record { get; set; }
        public Dictionary<string, string> Filter { get; set; }
    }

    public class WebRecord
    {
        public Dictionary<string, string> Fields { get; set; }
    }
}
