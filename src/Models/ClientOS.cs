/*
 * Data record of the client operating system: family, edition, version, platform, architecture,
 * revision, language, service pack, build number and installed .NET versions, with a text dump of
 * all fields.
 */
using System.Text;
using System.Collections.Generic;

#pragma warning disable 1591
namespace AlbeLix.Models
{
    public class ClientOS
    {
        public ClientOS()
        {
            // NetVersions starts as an empty list rather than null.
            this.NetVersions = new List<string>();
        }

        public string Family { get; set; }
        public string Edition { get; set; }
        public string Version { get; set; }
        public string Details { get; set; }
        public string Platform { get; set; }
        public int Architecture { get; set; }
        public int Revision { get; set; }
        public string Language { get; set; }
        public int ServicePack { get; set; }
        public int BuildNumber { get; set; }
        public List<string> NetVersions { get; set; }

        public override string ToString()
        {
            // Writes one "Label:value" line per field, each ended by AppendLine's line break; the
            // numbers are formatted with the current culture.
            var sb = new StringBuilder();
            sb.AppendLine("Family:" + this.Family);
            sb.AppendLine("Edition:" + this.Edition);
            sb.AppendLine("Version:" + this.Version);
            sb.AppendLine("Details:" + this.Details);
            sb.AppendLine($"Architecture:{this.Architecture}");
            sb.AppendLine($"Revision:{this.Revision}");
            sb.AppendLine("Platform:" + this.Platform);
            sb.AppendLine("Language:" + this.Language);
            sb.AppendLine($"ServicePack:{this.ServicePack}");
            sb.AppendLine($"BuildNumber:{this.BuildNumber}");
            sb.AppendLine("NetVersions:" + string.Join(", ", this.NetVersions));

            return sb.ToString();
        }
    }
}
