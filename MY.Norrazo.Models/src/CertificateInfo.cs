/*
 * Holds one certificate's details. The raw certificate bytes are a public field that both
 * Newtonsoft.Json and data-contract serialization skip.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MY.Norrazo.Models
{
    public class CertificateInfo
    {

        public string SerialNumber { get; set; } = string.Empty;
        public string TcknVkn { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string IssuerName { get; set; } = string.Empty;

        /// <summary>
        /// Initialized to null with the null-forgiving operator, so code must check it before use.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public byte[] Certificate = null!;

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }
        public bool IsQualified { get; set; }


    }
}
