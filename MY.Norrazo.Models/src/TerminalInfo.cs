/*
 * Pairs a named terminal with the certificates it holds, starting from an empty list.
 */
namespace MY.Norrazo.Models
{
    public class TerminalInfo
    {
        public string SerialNumber { get; set; } = string.Empty;
        public string TerminalName { get; set; } = string.Empty;

        public List<CertificateInfo> Certificates { get; set; } = new List<CertificateInfo>();
    }
}
