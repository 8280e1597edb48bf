/*
 * Checks SignatureManager against the current user's certificate store and against its own saved
 * list. The first test makes a self-signed certificate with openssl and adds it to the store, then
 * expects its serial number to be accepted as a token. The second test registers signatures,
 * deletes one and saves, then reloads to check that the list, the auto-sign flag and the current
 * signature come back. Both tests share the state behind SignatureManager.GetInstance().
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Model.Data;
using Xunit;

namespace Tests
{
    public class SignatureTests
    {
        [Fact]
        public void TokensAreCheckedAgainstTheCertificateStore()
        {
            string cert = Path.GetFullPath("./Input/token.cer");
            Directory.CreateDirectory(Path.GetDirectoryName(cert));
            // -nodes leaves the private key unencrypted beside the certificate, and -outform DER
            // writes the binary form that the X509Certificate2 constructor reads. WaitForExit is
            // needed so the file exists before it is loaded.
            Process.Start(new ProcessStartInfo("openssl", $"req -x509 -newkey rsa:2048 -nodes -keyout {cert}.key -outform DER -out {cert} -days 1 -subj /CN=Token")
            {
                UseShellExecute = false
            }).WaitForExit();
            X509Certificate2 certificate = new X509Certificate2(cert);
            // IsTokenValid is checked against the serial number of a certificate in the
            // CurrentUser My store, so the new certificate has to be added there first.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            store.Close();

            SignatureManager signatures = SignatureManager.GetInstance();
            Assert.True(signatures.IsTokenValid(certificate.GetSerialNumberString()));
            // A serial number that was never added to the store must be rejected.
            Assert.False(signatures.IsTokenValid("0123456789"));
        }

        [Fact]
        public void TheActiveSignatureAndTheListSurviveARestart()
        {
            SignatureManager signatures = SignatureManager.GetInstance();
            Signature first = new Signature { PathImage = StandIns.MakePage("./Input/sign1.png", Color.Blue), Token = "01" };
            Signature second = new Signature { PathImage = StandIns.MakePage("./Input/sign2.png", Color.Red), Token = "02" };
            Signature third = new Signature { PathImage = second.PathImage, Token = "03" };
            // Earlier runs may have left signatures saved, so the counts below are taken relative
            // to this starting count.
            int before = signatures.GetAllSignatures().Count;
            signatures.Active(first);
            signatures.Active(second);
            signatures.Active(third);
            // The test expects that activating a signature equal to an earlier one (same image
            // path and token) keeps the instance already held as current, which is why Assert.Same
            // expects second.
            signatures.Active(new Signature { PathImage = second.PathImage, Token = "02" });
            Assert.Same(second, signatures.CurrentSignature);
            Assert.False(first.IsActive);
            // Signature equality and hashing must depend on the image path and token, so two such
            // objects collapse to one set entry.
            Assert.Single(new HashSet<Signature> { second, new Signature { PathImage = second.PathImage, Token = "02" } });

            // Index before is where first was added. Deleting it must renumber the later entries:
            // second's Id drops to before and third's Id drops to before + 1.
            signatures.DeleteSignature(before);
            Assert.Equal(before, second.Id);
            Assert.Equal(before + 1, third.Id);
            signatures.AutoSign = true;
            signatures.Save();
            // AutoSign is changed after Save so that the true read back by Load can only have come
            // from the saved data.
            signatures.AutoSign = false;

            signatures.Load();
            Assert.True(signatures.AutoSign);
            Assert.Equal(before + 2, signatures.GetAllSignatures().Count);
            Assert.Equal("02", signatures.CurrentSignature.Token);
        }
    }
}
