/*
 * Describes one signing request and its result: the document bytes, the terminal, the signing
 * type, and the certificate that signed it.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MY.Norrazo.Models
{
    public class SignInfo
    {
        public SignType SignType { get; set; }

        public string TerminalName { get; set; } = string.Empty;

        public byte[] Document { get; set; } = Array.Empty<byte>();

        public string FileName { get; set; } = string.Empty;

        public string FileType { get; set; } = "PDF";

        public bool Signed { get; set; }

        public DateTime? SignTime { get; set; }

        public string VerificationUrl { get; set; } = "http://verify.example/TestId";

        /// <summary>
        /// Passes the Pin field through under a serializable name. The PIN travels in JSON through
        /// this property, while the field itself is excluded.
        /// </summary>
        public string EncodedPin { get => Pin; set => Pin = value; }

        public bool StampQRCode { get; set; } = true;

        [JsonIgnore]
        [IgnoreDataMember]
        public string Pin = string.Empty;

        public string ValidationMessage { get; set; } = string.Empty;

        public CertificateInfo SignBy { get; set; } = null!;


    }
}
