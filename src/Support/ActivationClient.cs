/*
 * Builds an encrypted machine token from ProductInfo.prefix, the caller's uid and the computer
 * name, posts it to ProductInfo.serverUrl, and acts on the reply. ValidateActivation disables
 * frmWellaro.Instance and shows a wait cursor for the whole exchange, and its finally block
 * restores the form on every exit. A reply starting with FALSE carries an encrypted payload, which
 * is decrypted with a second key and IV pair, split on the same separator used to build the token,
 * and passed to LicenseManager.ActivateLicense. Network and decryption failures leave the method
 * as exceptions carrying error codes.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using ZIPSelfExtractorMaker;
using System.Net;

namespace Support
{
    internal class ActivationClient
    {
        /// <summary>
        /// Joins the prefix, uid and machine name, encrypts the ASCII bytes with TripleDES in CBC
        /// mode, and returns the ciphertext as Base64 so it can travel as text.
        /// </summary>
        private static string GetEncryptedMachineID(string uid)
        {
            string mid = LicenseManager.Identity.GetComputerName();
            string constr = ProductInfo.prefix;
            string sep = StringResources.GetString(14627);
            // Token layout is prefix, separator, uid, separator, machine name; the same separator
            // resource later splits the decrypted server reply.
            string strDataToEncrypt = constr + sep + uid + sep + mid;

            try
            {
                string plain = strDataToEncrypt;
                // ASCII turns any non-ASCII character in uid or the computer name into '?'.
                // TripleDES needs a 16- or 24-byte key and an 8-byte IV; other lengths make the
                // setters throw, and the catch rethrows that exception.
                byte[] byteKeys = Encoding.ASCII.GetBytes(StringResources.GetString(10906));
                byte[] byteInitVector = Encoding.ASCII.GetBytes(StringResources.GetString(10955));
                byte[] byteData = Encoding.ASCII.GetBytes(plain);

                TripleDES tdes = TripleDES.Create();
                tdes.IV = byteInitVector;
                tdes.Key = byteKeys;
                tdes.Mode = CipherMode.CBC;
                // Zero padding rounds up to a multiple of 8 bytes: 13 input bytes give 16 cipher
                // bytes and 24 Base64 characters, while a 16-byte input gets no extra block.
                tdes.Padding = PaddingMode.Zeros;

                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(byteData, 0, byteData.Length));
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Returns true only when the reply starts with FALSE, its payload decrypts, and
        /// ActivateLicense accepts it; otherwise it returns false or throws.
        /// </summary>
        public static bool ValidateActivation(string uid)
        {
            try
            {
                // The network calls below block the calling thread, so the form is locked until
                // the finally block re-enables it.
                ZIPSelfExtractorMaker.frmWellaro.Instance.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                ZIPSelfExtractorMaker.frmWellaro.Instance.Enabled = false;

                string encryptedparameters = GetEncryptedMachineID(uid);
                // Base64 can contain '+', '/' and '=', which must be escaped to survive as a
                // query-string value.
                encryptedparameters = System.Web.HttpUtility.UrlEncode(encryptedparameters);
                string respfromweb = "";
                try
                {
                    // The whole URL, query included, is sent in the address and its ASCII bytes
                    // are also written as the POST body.
                    string postdata = ProductInfo.serverUrl + "?p=" + encryptedparameters + "&m=bbb";

                    // Building the Uri throws for a malformed address, and the catch below turns
                    // that into error A100.
                    Uri weburi = new System.Uri(postdata);

                    WebRequest request = WebRequest.Create(postdata);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    byte[] byteArray = null;
                    byteArray = Encoding.ASCII.GetBytes(postdata);
                    // ContentLength must be set before GetRequestStream and must equal the number
                    // of bytes written.
                    request.ContentLength = byteArray.Length;

                    //  Write parameters to request
                    System.IO.Stream dataStream = request.GetRequestStream();
                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();

                    //  Receive response
                    WebResponse response = request.GetResponse();
                    System.IO.Stream recdstrm = response.GetResponseStream();

                    // Get the stream containing content returned by the server.
                    System.Threading.Thread.Sleep(1000);
                    // Open a stream for reading data.
                    System.IO.StreamReader reader = new System.IO.StreamReader(recdstrm);
                    respfromweb = reader.ReadToEnd();
                    System.Threading.Thread.Sleep(1000);
                    // Cleanup
                    reader.Close();
                    recdstrm.Close();
                    response.Close();
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception)
                {
                    // Any failure while building, sending or reading the request, including a
                    // WebException from GetResponse, becomes this single message, and the inner
                    // exception detail is dropped.
                    throw new Exception("Error A100: Product features are not available because contacting the license server has failed. Please check your Internet connection and try again.");
                }

                // Uppercasing without trimming means "dev-version" matches but "DEV-VERSION"
                // followed by a newline does not. After its message this branch still ends in
                // return false.
                if (respfromweb.ToUpper() == "DEV-VERSION")
                {
                    //  It is a development version.
                    //  Reset cursor
                    ZIPSelfExtractorMaker.frmWellaro.Instance.Cursor = null;
                    // The form is restored before the modal message so it is usable while the
                    // message shows; the finally block repeats the reset.
                    ZIPSelfExtractorMaker.frmWellaro.Instance.Enabled = true;

                    ProductInfo.ShowMessage("This is a limited development version that will work for 14 days. Please note that distribution of these programs result in automatic license termination.");
                }
                else
                {
                    // A whitespace-only reply counts as empty.
                    if (respfromweb.Trim() == string.Empty)
                    {
                        ProductInfo.ShowMessage("Error 1081: Unknown/Unhandled Error.");
                        return false;
                    }
                    if (respfromweb.ToUpper().StartsWith("FALSE"))
                    {
                        // Skips the five letters plus one more character, so "FALSE xyz" yields
                        // "xyz". A reply of exactly "FALSE" makes Substring throw here, outside
                        // the inner try.
                        string enc = respfromweb.Substring("FALSE".Length + 1);
                        string[] outvalues;

                        //  Change decryption code here if you change the encryption code in the 
                        //  GetEncryptedMachineID().
                        try
                        {
                            // The Base64 text decodes to ciphertext, which is decrypted with key
                            // and IV resources that differ from the ones used for encryption.
                            byte[] results = Convert.FromBase64String(enc);
                            enc = Encoding.ASCII.GetString(results);

                            byte[] byteKeys = Encoding.ASCII.GetBytes(StringResources.GetString(15199));
                            byte[] byteInitVector = Encoding.ASCII.GetBytes(StringResources.GetString(15248));
                            byte[] byteData = results;

                            byte[] decData = new byte[0];
                            TripleDES tdes = TripleDES.Create();
                            tdes.IV = byteInitVector;
                            tdes.Key = byteKeys;
                            tdes.Mode = CipherMode.CBC;
                            // Zero padding is not removed on decryption, so any trailing zero
                            // bytes stay as '\0' characters at the end of enc and of the last
                            // split part.
                            tdes.Padding = PaddingMode.Zeros;

                            //  Do the real decryption
                            decData = tdes.CreateDecryptor().TransformFinalBlock(byteData, 0, byteData.Length);
                            enc = Encoding.ASCII.GetString(decData);
                        }
                        catch (Exception)
                        {
                            // A bad Base64 string, a bad key length or a decryption error all end
                            // up as error 1099A.
                            throw new Exception(Localizer.GetLocalizedString("Error 1099A: ") + "Unable to process the server response." + "Please contact technical support.");
                        }

                        // The reply must contain at least one separator; with none, reading
                        // outvalues[1] throws. Parts after the second are ignored.
                        outvalues = enc.Split(new string[] { StringResources.GetString(14627) }, StringSplitOptions.None);

                        if (!LicenseManager.ActivateLicense(uid, outvalues[0], outvalues[1]))
                        {
                            ZIPSelfExtractorMaker.frmWellaro.Instance.Cursor = null;
                            ZIPSelfExtractorMaker.frmWellaro.Instance.Enabled = true;
                            ProductInfo.ShowMessage("Error 1033: Internal Error. Response from activation server is not consistent with this machine.");
                            return false;
                        }

                        ZIPSelfExtractorMaker.frmWellaro.Instance.Cursor = null;
                        ZIPSelfExtractorMaker.frmWellaro.Instance.Enabled = true;
                        ProductInfo.ShowMessage("Product Features have been successfully Activated.");
                        return true;
                    }
                }
                // Reached for DEV-VERSION and for replies that are neither empty nor start with
                // FALSE.
                return false;
            }
            finally
            {
                // Runs after every return and every exception, so the form is never left disabled.
                ZIPSelfExtractorMaker.frmWellaro.Instance.Cursor = null;
                ZIPSelfExtractorMaker.frmWellaro.Instance.Enabled = true;
            }
        }
    }
}
