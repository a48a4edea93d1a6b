// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Make.TypeSystem): only the members the parts call.
namespace Siemens.Welrator.Lang.Make.TypeSystem
{
    /// <summary>Signs an XML document with the SHA-256 hash of its bytes (a closing comment) and checks a signed one.</summary>
    public partial class XmlHashing
    {
        private const string Marker = "\n<!--SHA256:";

        public static global::System.IO.Stream HashXmlStream(global::System.IO.MemoryStream targetStreamInner)
        {
            byte[] content = targetStreamInner.ToArray();
            byte[] signature = System.Text.Encoding.ASCII.GetBytes(Marker + Hash(content, content.Length) + "-->");
            var signed = new global::System.IO.MemoryStream();
            signed.Write(content, 0, content.Length);
            signed.Write(signature, 0, signature.Length);
            signed.Position = 0;
            return signed;
        }

        public static bool VerifyXmlStreamHash(global::System.IO.Stream stream, out global::System.IO.Stream targetStreamVerified)
        {
            targetStreamVerified = null;
            var all = new global::System.IO.MemoryStream();
            stream.CopyTo(all);
            byte[] bytes = all.ToArray();
            int tailLength = System.Math.Min(128, bytes.Length);
            string tail = System.Text.Encoding.ASCII.GetString(bytes, bytes.Length - tailLength, tailLength);
            int at = tail.LastIndexOf(Marker, System.StringComparison.Ordinal);
            if (at < 0 || !tail.EndsWith("-->", System.StringComparison.Ordinal)) return false;
            int contentLength = bytes.Length - (tailLength - at);
            if (tail.Substring(at + Marker.Length, tailLength - at - Marker.Length - 3) != Hash(bytes, contentLength)) return false;
            targetStreamVerified = new global::System.IO.MemoryStream(bytes, 0, contentLength);
            return true;
        }

        private static string Hash(byte[] bytes, int count)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
                return System.BitConverter.ToString(sha.ComputeHash(bytes, 0, count)).Replace("-", "");
        }
    }

}
