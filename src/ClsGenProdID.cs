using System;
using System.Security.Cryptography;
using System.Text;

namespace WebLinkCSI
{
    /// <summary>
    /// Builds a per-computer product key by hashing a seed value. Every failure leaves the key as
    /// an empty string instead of throwing, so callers must treat an empty key as "not generated".
    /// A null seed does not throw, because string concatenation treats null as empty.
    /// </summary>
    internal class ClsGenProdID
    {
        #region "Application product key creation member"
        private string strThisProdID;
        #endregion "Application product key creation member"

        #region "Application product key creation code"
        public ClsGenProdID(string strSeedThisComp)
        {
            //Create a Web Link Communications Security Inspector (WebLinkCSI) client unique
            //product key based in this computer's name and a seed value
            try
            {
                //Load the seed value
                string strCompSeedValMod = strSeedThisComp + ".AppMajV1";
                //Convert to a Unicode byte array
                Byte[] tmpSource = Encoding.UTF8.GetBytes(strCompSeedValMod);
                //Compute the checksum and build a membership code
                if (tmpSource != null)
                {
                    // Create a SHA1 instance to generate a hash value
                    using (SHA1 checksum = SHA1.Create())
                    {
                        byte[] tmpBytHash = checksum.ComputeHash(tmpSource);
                        // SHA-1 yields 20 bytes, so the hex string is always 40 uppercase
                        // characters with no separators.
                        strThisProdID = BitConverter.ToString(tmpBytHash).Replace("-", "").Trim();
                        //Reverse it to help disguise it
                        char[] charArray = strThisProdID.ToCharArray();
                        // Reversing keeps the length at 40. For example, "A1B2" becomes "2B1A".
                        // The same seed always gives the same key.
                        Array.Reverse(charArray);
                        strThisProdID = new string(charArray);
                        strThisProdID = strThisProdID.Trim();
                        if (strThisProdID.Length == 0) strThisProdID = string.Empty;
                    }
                }
                else
                {
                    strThisProdID = string.Empty;
                }
            }
            catch (Exception)
            {
                //Fail
                strThisProdID = string.Empty;
            }
        }

        //Identity property for the ClsGenProdID object
        public string strThisCompUniqueProdID => this.strThisProdID;
        #endregion "Application product key creation code"
    }
}
