// Stand-in for the Portable.Licensing library, which is not available here. It has only the
// members the program calls. It reads the licence XML, but there is no signature check here:
// VerifySignature is always false and validation always reports a failure, so no licence is
// ever accepted and the program runs as Trial.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Portable.Licensing.Validation;

namespace Portable.Licensing
{
    public enum LicenseType
    {
        Trial,
        Standard,
        PRO,
        Enterprise
    }

    public class License
    {
        private readonly XElement _root;

        private License(XElement root)
        {
            _root = root;
            ProductFeatures = new LicenseFeatures(root.Element("ProductFeatures"));
        }

        /// <summary>
        /// Parses the licence XML. Malformed text, or a root that is not License, throws.
        /// </summary>
        public static License Load(string xml)
        {
            XElement root = XDocument.Parse(xml).Root;
            if (root == null || root.Name.LocalName != "License")
            {
                throw new FormatException("The text is not a License document.");
            }
            return new License(root);
        }

        /// <summary>
        /// The Type element; a missing or unknown type reads as Trial.
        /// </summary>
        public LicenseType Type
        {
            get
            {
                XElement type = _root.Element("Type");
                LicenseType result;
                if (type != null && Enum.TryParse(type.Value.Trim(), true, out result))
                {
                    return result;
                }
                return LicenseType.Trial;
            }
        }

        public LicenseFeatures ProductFeatures { get; private set; }

        /// <summary>
        /// No signature check is available here, so no licence is ever verified.
        /// </summary>
        public bool VerifySignature(string publicKey)
        {
            return false;
        }

        public LicenseValidationChain Validate()
        {
            return new LicenseValidationChain();
        }
    }

    public class LicenseFeatures
    {
        private readonly XElement _features;

        internal LicenseFeatures(XElement features)
        {
            _features = features;
        }

        /// <summary>
        /// Text of the Feature element with the given name, or null when there is none.
        /// </summary>
        public string Get(string key)
        {
            if (_features == null)
            {
                return null;
            }
            XElement feature = _features.Elements("Feature")
                .FirstOrDefault(f => (string)f.Attribute("name") == key);
            return feature == null ? null : feature.Value;
        }
    }
}

namespace Portable.Licensing.Validation
{
    public interface IValidationFailure
    {
        string Message { get; set; }
        string HowToResolve { get; set; }
    }

    public class ValidationFailure : IValidationFailure
    {
        public string Message { get; set; }
        public string HowToResolve { get; set; }
    }

    public class LicenseValidationChain
    {
        public LicenseValidationChain Signature(string publicKey)
        {
            return this;
        }

        /// <summary>
        /// The signature can never be verified here, so this always yields one failure.
        /// </summary>
        public IEnumerable<IValidationFailure> AssertValidLicense()
        {
            yield return new ValidationFailure
            {
                Message = "The licence signature could not be verified.",
                HowToResolve = "Licence signatures cannot be checked in this build; the program runs as Trial."
            };
        }
    }
}
