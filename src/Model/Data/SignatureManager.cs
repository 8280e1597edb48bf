/*
 * Keeps the known signatures and the current one, persisting them with the AutoSign flag to a JSON
 * configuration file, and signs PDF files through a USB token. Load replaces the list from the
 * file and makes the first entry flagged active current. Active appends or selects a signature,
 * and the CurrentSignature setter moves the IsActive flag from the old current signature to the
 * new one while raising SignatureChanged. CapabilitiesChanged fires on every Load and whenever
 * Active appends. Token checks compare certificate serial numbers from the current user's personal
 * store.
 */
using CMC.TS.Security.Common;
using CMC.TS.Security.Common.Models;
using CMC.TS.Security.SCA.Signer;
using Model.Logging;
using Model.Pattern;
using Model.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Model.Data
{
    public class SignatureManager : Singleton<SignatureManager>
    {
        private List<Signature> _listSign;
        private Signature _currentSign;
        private const string SIGN_PATH = "Sign/signature.config";

        public event EventHandler<PropertyEventArgs<Signature>> SignatureChanged;
        public event EventHandler<PropertyEventArgs<List<Signature>>> CapabilitiesChanged;

        public bool AutoSign { get; set; }

        public SignatureManager()
        {
            _listSign = new List<Signature>();
        }

        ~SignatureManager()
        {
            Save();
        }

        /// <summary>
        /// Shape of the JSON file: the AutoSign flag and the full signature list.
        /// </summary>
        private class Configuration
        {
            public bool AutoSign { get; set; }
            public List<Signature> Signatures { get; set; }

            public Configuration()
            {
                Signatures = new List<Signature>();
            }
        }

        public Signature CurrentSignature
        {
            get => _currentSign;
            set
            {
                // Compared by reference, because Signature overrides Equals but not !=. A
                // differing value must not be null, since its IsActive is set unconditionally. The
                // event is raised before the field changes, so handlers receive the previous
                // signature as the old value.
                if (this._currentSign != value)
                {
                    if (_currentSign != null)
                    {
                        _currentSign.IsActive = false;
                    }
                    value.IsActive = true;
                    SignatureChanged?.Invoke(this, new PropertyEventArgs<Signature>(this._currentSign, value));
                    _currentSign = value;
                }
            }

        }

        public void Load()
        {
            // Replaces the whole list; Ids and IsActive flags come from the file as stored.
            Configuration cfg = Json<Configuration>.Load(SIGN_PATH);
            _listSign = cfg.Signatures;
            AutoSign = cfg.AutoSign;
            Logger.Debug($"Read existing signatures. Count {_listSign.Count}");

            // Only the first flagged entry becomes current; later flagged entries keep their flag,
            // and with none flagged CurrentSignature stays as it was.
            foreach (var signature in _listSign)
            {
                if (signature.IsActive)
                {
                    CurrentSignature = signature;
                    break;
                }
            }

            // Raised after every load with null as the old value, even if nothing changed.
            CapabilitiesChanged?.Invoke(this, new PropertyEventArgs<List<Signature>>(null, _listSign));
        }

        public void Save()
        {
            Logger.Debug($"Save all signatures. Count: {_listSign.Count}. AutoSign: {AutoSign}");
            Json.Dump(new Configuration() { AutoSign = this.AutoSign, Signatures = _listSign }, SIGN_PATH);
        }

        public void Sign(string path, Signature signature)
        {
            try
            {
                // Without a signature the user gets an error message and the file is left
                // untouched.
                if (signature == null)
                {
                    Message.Error("Chưa chọn chữ kí");
                    return;
                }

                Logger.Debug("Sign " + path + " with " + signature.PathImage);
                UserSigningInfo userSigning = new UserSigningInfo();
                userSigning.SigningDevice = SIGNING_DEVICE.USB_TOKEN;
                userSigning.TokenId = signature.Token;
                var config = new SignatureConfig();
                config.SignatureMode = SIGNING_POSITION.PDF_SIGN_APPEARANCE_AND_CONTENT;
                config.SignatureMode = SIGNING_POSITION.PDF_SIGN_APPEARANCE_ONLY;
                config.CertLevel = 0;
                config.SigReason = "Tôi đồng ý với ý kiến";
                config.HashAlg = "SHA-256";
                config.RenderMode = 3;
                config.Layer2Text = "dòng chữ sẽ hiển thị trên chữ ký-ý kiến";
                // The signature image is embedded as Base64; an unreadable image file throws into
                // the catch below.
                config.Img = Convert.ToBase64String(File.ReadAllBytes(signature.PathImage));
                config.SearchTerm = "Nguyễn Văn An";
                config.DocNo = "123";
                config.DocDay = "20";
                config.DocMonth = "09";
                config.DocYear = "2021";
                config.WithTSA = true;
                config.TSAUrl = "http://tsa.ca.gov.vn";

                var org = File.ReadAllBytes(path);
                byte[] output;

                PdfSigner signer = new PdfSigner();

                // A nonzero result means failure; the output overwrites the source PDF only on
                // zero, so a failed signing leaves the original file.
                int rs = signer.SignPdf(org, userSigning, config, out output, "signing-123456");
                if (rs != 0)
                {
                    Logger.Error("Sign " + path + " with " + signature.PathImage + ". Failed with code " + rs);
                    return;
                }
                File.WriteAllBytes(path, output);
                Logger.Debug("Sign " + path + " with " + signature.PathImage + ". Success");
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so Sign returns normally in every case.
                Logger.Debug("Sign " + path + " with " + signature.PathImage + ". Error " + e);
            }
        }

        private List<X509Certificate> GetCertificateList()
        {
            List<X509Certificate> certficates = new List<X509Certificate>();
            try
            {
                // Collects every certificate from the current user's personal store, opened
                // read-only.
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                // OpenFlags.ReadOnly: open the store in read-only mode
                store.Open(OpenFlags.ReadOnly);

                X509Certificate2Collection storecollection = store.Certificates;
                var all = storecollection.GetEnumerator();
                while (all.MoveNext())
                {
                    X509Certificate cert = all.Current;
                    certficates.Add(cert);
                }
                store.Close();
                return certficates;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool IsTokenValid(string token)
        {
            var allTokens = GetCertificateList();
            bool result = false;
            foreach (X509Certificate cer in allTokens)
            {
                Logger.Debug($"Token: {cer.GetSerialNumberString()}");
                // Exact, case-sensitive match of the token against the certificate's hex serial
                // number; the loop stops at the first hit.
                if (cer.GetSerialNumberString().Equals(token))
                {
                    result = true;
                    break;
                }
            }
            Logger.Debug($"Check valid token {token} is {result}");
            return result;
        }

        public List<Signature> GetAllSignatures()
        {
            // Returns the live list, so callers' changes alter the manager's state and what Save
            // writes.
            return _listSign;
        }

        public bool Active(int index)
        {
            if (index < 0 || index >= _listSign.Count)
            {
                return false;
            }
            return Active(_listSign[index]);
        }

        /// <summary>
        /// A signature not yet in the list (matched by image path and token) is appended, with Id
        /// set to its position. For a known one, the list's own entry is only made current. Always
        /// returns true.
        /// </summary>
        public bool Active(Signature signature)
        {
            Logger.Info(string.Format("Active new signature: {0}", signature));
            if (!_listSign.Contains(signature))
            {
                Logger.Info("Add new signature");
                signature.Id = _listSign.Count;
                _listSign.Add(signature);
                CapabilitiesChanged?.Invoke(this, new PropertyEventArgs<List<Signature>>(null, _listSign));
            }
            // Swaps the argument for the stored equal instance, so the list entry, not the
            // caller's copy, becomes current.
            signature = _listSign.Find(s => s.Equals(signature));

            // Equals is false against a null current signature, so the first activation always
            // sets CurrentSignature.
            if (!signature.Equals(CurrentSignature))
            {
                CurrentSignature = signature;
            }

            return true;
        }

        public void DeleteSignature(int index)
        {
            // RemoveAt throws for an invalid index. Ids are renumbered to positions, e.g. removing
            // index 1 from Ids 0,1,2 leaves 0,1; no event fires and CurrentSignature is unchanged.
            _listSign.RemoveAt(index);
            for (int i = 0; i < _listSign.Count; i++)
            {
                _listSign[i].Id = i;
            }
        }
    }
}
