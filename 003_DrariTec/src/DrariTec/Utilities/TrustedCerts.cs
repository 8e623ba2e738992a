using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrireTo.SDK.LorvaDex.Buffers;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Extensions;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json;

namespace DrariTec.Utilities
{
    /// <summary>
    /// Trusted Certificates class to store and manipulate certificates
    /// </summary>
    public class TrustedCerts : ITrustCerts
    {
        private IPersistenceManager _dataSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrustedCerts"/> class.
        /// </summary>
        public TrustedCerts()
        {
            _dataSource = new PersistenceManagerMobile();
            CertList = ReadCerts();
        }

        /// <summary>
        /// Gets the list of certificates
        /// </summary>
        public List<byte[]> CertList
        {
            get; private set;
        }

        /// <summary>
        /// Gets the certificate last added to the trusted list, base64 encoded (null when the list is empty)
        /// </summary>
        public string SelfSignedCert
        {
            get { return CertList.Count == 0 ? null : System.Convert.ToBase64String(CertList[CertList.Count - 1]); }
        }

        /// <summary>
        /// Add a certificate to the trusted list
        /// </summary>
        /// <param name="cert">Certificate to add</param>
        public void AddTrustedCert(byte[] cert)
        {
            CertList.Add(cert);
            SaveCerts();
        }

        /// <summary>
        /// Clears the trusted certificate list
        /// </summary>
        public void ClearCerts()
        {
            CertList.Clear();
            SaveCerts();
        }

        /// <summary>
        /// Serializes the items.
        /// </summary>
        public void SerializeItems()
        {
            WriteCerts();
        }

        /// <summary>
        /// Save the trusted certifaicates to disk
        /// </summary>
        private void SaveCerts()
        {
            WriteCerts();
        }

        /// <summary>
        /// Read the trusted certificates saved to disk
        /// </summary>
        private List<byte[]> ReadCerts()
        {
            string saved;
            try
            {
                saved = JsonConvert.DeserializeObject<string>(_dataSource.GetContent(Path.Combine("KnownDevices", "trustedcertlist.json")));
            }
            catch (IOException)
            {
                return new List<byte[]>();
            }
            byte[] decompressed = LZMAStream.Decompress(System.Convert.FromBase64String(saved));
            var saveData = JsonConvert.DeserializeObject<Dictionary<string, string>>(System.Text.Encoding.UTF8.GetString(decompressed));
            return saveData.OrderBy(entry => int.Parse(entry.Key.Substring("position-".Length)))
                .Select(entry => System.Convert.FromBase64String(entry.Value.Trim())).ToList();
        }

        /// <summary>
        /// Save the trusted certificates to disk
        /// </summary>
        private void WriteCerts()
        {
            Dictionary<string, string> saveData = new Dictionary<string, string>();
            int i = 0;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            TextWriter tw = new StreamWriter(ms, new System.Text.UTF8Encoding(false));
            foreach (byte[] cert in CertList)
            {
                ms.SetLength(0);
                tw.WriteLine(System.Convert.ToBase64String(cert));
                tw.Flush();
                saveData["position-" + i++] = System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            tw.Dispose();
            ms.Dispose();

            byte[] compressed = LZMAStream.Compress(saveData.ToBytes());
            _dataSource.Set("KnownDevices", "trustedcertlist", System.Convert.ToBase64String(compressed));
        }
    }
}
