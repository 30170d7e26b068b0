/*
 * Signs and verifies data and XML with an X.509 certificate's RSA key. Sign and Verify handle raw
 * byte arrays with a hash chosen by name. SignSoapBody and VerifySoapBodySignature place a
 * detached XML-DSig signature over a SOAP Body into the Header. SignXml and VerifyXmlSignature
 * place an enveloped signature over a whole document inside its root. The verify methods check
 * only the signature value against the certificate key, not the certificate's validity.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DorroRio.Security
{
    // Named DigitalSignature before; that name is also the namespace DorroRio.Security.DigitalSignature (part 051),
    // and an assembly seeing both cannot name that namespace (CS0434).
    public class DigitalSignatureUtility
    {
        public static void Sign(X509Certificate2 cert,
            byte[] data,
            string messageDigestName,
            out byte[] signature)
        {
            // The certificate's private key is exported with its private parameters and reloaded
            // into a new provider. messageDigestName is a hash name such as SHA256, which
            // HashAlgorithm.Create turns into the algorithm.
            RSACryptoServiceProvider prov = new RSACryptoServiceProvider();
            if (cert.HasPrivateKey == false)
                throw new System.ApplicationException("X509 Certificate has no private key.");
            prov.FromXmlString(cert.PrivateKey.ToXmlString(true));
            signature = prov.SignData(data, HashAlgorithm.Create(messageDigestName));
        }

        public static bool Verify(
            X509Certificate2 cert,
            byte[] data,
            string messageDigestName,
            byte[] signature)
        {
            RSACryptoServiceProvider prov = new RSACryptoServiceProvider();
            // Only the public part of the certificate key is loaded, so verification needs no
            // private key.
            prov.FromXmlString(cert.PublicKey.Key.ToXmlString(false));
            return prov.VerifyData(data,
                HashAlgorithm.Create(messageDigestName), signature);
        }

        public static XmlDocument SignSoapBody(XmlDocument xmlDoc,
        string soapNamespaceURI,
        string soapSecNamespaceURI,
        X509Certificate2 cert)
        {
            XmlNamespaceManager xnm = new
                XmlNamespaceManager(xmlDoc.NameTable);
            xnm.AddNamespace("SOAP", soapNamespaceURI);
            xnm.AddNamespace("SOAP-SEC", soapSecNamespaceURI);

            XmlElement hdr = xmlDoc.DocumentElement.SelectSingleNode(
                "//SOAP:Header", xnm) as XmlElement;

            // A missing Header is created and inserted as the first child of the envelope, ahead
            // of Body, so the signature has a place to go.
            if (hdr == null)
            {
                hdr = xmlDoc.CreateElement("SOAP:Header", soapNamespaceURI);
                hdr.Prefix = "SOAP";
                xmlDoc.DocumentElement.InsertBefore(hdr,
                    xmlDoc.DocumentElement.ChildNodes[0]);
            }

            XmlElement body = xmlDoc.DocumentElement.SelectSingleNode(
                "//SOAP:Body", xnm) as XmlElement;
            if (body == null)
                throw new ApplicationException("<Body> tag does not exist.");
            //add  id attribute on body tag
            body.SetAttribute("Id", "Body");

            Reference r = new Reference();
            r.Uri = "#Body";
            r.AddTransform(new XmlDsigExcC14NTransform()); //xml exclusive canonicalization
            SignedXml sxml = new SignedXml(xmlDoc);
            KeyInfo kInfo = new KeyInfo();
            if (cert.HasPrivateKey == false || cert.PrivateKey == null)
                throw new ApplicationException("X509 certificate does not have private key.");
            sxml.SigningKey = cert.PrivateKey;
            KeyInfoX509Data kdata = new KeyInfoX509Data();
            // KeyInfo identifies the certificate by issuer and serial number rather than embedding
            // the certificate itself.
            kdata.AddIssuerSerial(cert.Issuer, cert.GetSerialNumberString());
            kInfo.AddClause(kdata);
            sxml.KeyInfo = kInfo;
            sxml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#"; ;
            sxml.AddReference(r);
            sxml.ComputeSignature();
            XmlElement sig = sxml.GetXml();
            // The computed signature element is wrapped in a SOAP-SEC:Signature element with
            // MustUnderstand set to 1 and appended to the Header.
            XmlElement sh = xmlDoc.CreateElement("Signature", soapSecNamespaceURI);
            sh.Prefix = "SOAP-SEC";
            sh.SetAttribute("MustUnderstand", "", "1");
            sh.AppendChild(sig);
            hdr.AppendChild(sh);

            return xmlDoc;

        }

        public static bool VerifySoapBodySignature(XmlDocument xmlDoc, X509Certificate2 cert)
        {
            SignedXml sxml = new SignedXml(xmlDoc);
            // Takes the first element whose qualified name is Signature, in document order.
            // CheckSignature with true verifies the signature value with the certificate key
            // without building a certificate chain.
            XmlNode n = xmlDoc.GetElementsByTagName("Signature").Item(0);
            if (n == null)
                throw new ApplicationException("Soap message does not contains any Signature tag");
            sxml.LoadXml(n as XmlElement);
            return sxml.CheckSignature(cert, true);
        }

        public static XmlDocument SignXml(XmlDocument xmlDoc,
            X509Certificate2 cert)
        {
            SignedXml sxml = new SignedXml(xmlDoc);
            KeyInfo kInfo = new KeyInfo();
            if (cert.HasPrivateKey == false || cert.PrivateKey == null)
                throw new ApplicationException("X509 certificate does not have private key.");
            sxml.SigningKey = cert.PrivateKey;
            KeyInfoX509Data kdata = new KeyInfoX509Data();
            kdata.AddIssuerSerial(cert.Issuer, cert.GetSerialNumberString());
            kInfo.AddClause(kdata);
            sxml.KeyInfo = kInfo;
            sxml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#";
            Reference r = new Reference();
            // An empty URI signs the whole document. The enveloped-signature transform drops the
            // Signature element from the digest, so appending it to the root afterwards does not
            // invalidate it.
            r.Uri = "";
            r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            sxml.AddReference(r);
            sxml.ComputeSignature();
            XmlElement sig = sxml.GetXml();
            xmlDoc.DocumentElement.AppendChild(
                xmlDoc.ImportNode(sig, true));

            return xmlDoc;
        }

        public static bool VerifyXmlSignature(XmlDocument xmlDoc,
            X509Certificate2 cert)
        {
            SignedXml sxml = new SignedXml(xmlDoc);
            XmlNode n = xmlDoc.GetElementsByTagName("Signature").Item(0);
            if (n == null)
                throw new ApplicationException("Soap message does not contains any Signature tag");
            sxml.LoadXml(n as XmlElement);
            return sxml.CheckSignature(cert, true);
        }
    }
}
