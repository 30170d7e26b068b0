/*
 * Treats two ProductInstallation objects as equal when their ProductCode and AdvertisedPackageCode
 * parse to the same GUIDs, whatever their text format or case. GetHashCode hashes the same parsed
 * values, keeping it consistent with Equals.
 */
using System;
using System.Collections.Generic;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.Release.Deployment.WindowsInstaller
{
    /// <summary>
    /// Custom EqualityComparer used in formatting "related package IDs are the same" log messages.
    /// </summary>
    internal class ProductAndPackageCodeEqualityComparer : EqualityComparer<ProductInstallation>
    {
        public override bool Equals(ProductInstallation x, ProductInstallation y)
        {
            // Two nulls are equal; exactly one null is unequal.
            if (x == null || y == null)
            {
                return x == y;
            }

            // Strings that fail to parse become null, so two unparseable codes compare equal
            // whatever their text.
            var xProduct = ParseOrNull(x.ProductCode);
            var yProduct = ParseOrNull(y.ProductCode);

            if (xProduct != yProduct)
            {
                return false;
            }

            var xPackage = ParseOrNull(x.AdvertisedPackageCode);
            var yPackage = ParseOrNull(y.AdvertisedPackageCode);

            if (xPackage != yPackage)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode(ProductInstallation obj)
        {
            if(obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            // A null Guid? hashes to 0, so unparseable codes still hash consistently with Equals.
            return ParseOrNull(obj.ProductCode).GetHashCode() ^ ParseOrNull(obj.AdvertisedPackageCode).GetHashCode();
        }

        private static Guid? ParseOrNull(string guidString)
        {
            Guid guid;
            if (Guid.TryParse(guidString, out guid))
            {
                return guid;
            }
            return null;
        }
    }
}
