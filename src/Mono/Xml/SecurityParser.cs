using System.Security;

namespace Mono.Xml
{
    public class SecurityParser
    {
        public void LoadXml(string xml) { }
        public SecurityElement ToXml() { return null; }
    }
}
