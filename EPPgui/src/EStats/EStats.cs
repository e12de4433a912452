/*
 * Collects installation statistics for a plugin and posts them as a URL-encoded form to a
 * statistics service, and separately builds formatted random keys. Each property setter mirrors
 * its value into the shared VALUES collection, where a null string or a -1 count removes the field
 * instead. The form that gets sent is therefore whatever the setters and Send overloads have put
 * there over the instance's life. Send overloads serialize product, license or message arrays to
 * JSON, Base64-encode them, add them to VALUES, and then the private send posts everything to the
 * service URL plus the given key and returns the response text. GetKey chains initLen, initCode,
 * extendCode and format, with the base-36 helpers and ReplaceAll doing the digit work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace EStats
{
    /// <summary>
    /// An instance accumulates report state in VALUES; the key methods use only the static settings
    /// and their arguments.
    /// </summary>
    public class EStats
    {
        private string installation_name;
        private string location_ip;
        private string location_country;
        private string location_state;
        private string location_city;
        private string plugin_version;
        /// <summary>
        /// Counts use -1 as the "not reported" value, matching the constructor defaults and the
        /// setters below.
        /// </summary>
        private int client_total_count;
        private int client_solveren_count;
        private int server_count;

        /// <summary>
        /// Global report objects to hole req report msg
        /// </summary>
        private NameValueCollection VALUES = new NameValueCollection();

        /// <summary>
        /// gkdbconfig
        /// cfg for generating the key
        /// </summary>
        private static int keylen = 20;
        private static string basechar = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// Digit table for base-36 conversion; a character's index is its digit value, so 'A' is 10
        /// and 'Z' is 35.
        /// </summary>
        private static string otherchar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        // The registry setting "EStats URL" points the reports elsewhere.
        private string server_url = EPPutilCore.Util.getFromReg("EStats URL", "https://stats-service.example/plugin_statistics/");

        public EStats(int client_total_count = -1, int client_solveren_count = -1, int server_count = -1)
        {
            // Assigning through the properties rather than the fields is what puts the counts into
            // VALUES; the -1 defaults leave them out of the report.
            Client_total_count = client_total_count;
            this.Client_solveren_count = client_solveren_count;
            Server_count = server_count;
        }
      
        #region NAMED_PROPERTIES
        public string Installation_name { get { return installation_name; } 
                                          set
                                          {
                                              // Setting the property again replaces the value.
                                              // Null drops the field.
                                              if (value == null) { VALUES.Remove("installation_name"); }
                                              else VALUES.Set("installation_name",value);
                                              installation_name = value;
                                          }
                                        }
        /// <summary>
        /// Same pattern as Installation_name: a non-null value is stored under the lowercase field
        /// name and null removes it.
        /// </summary>
        public string Location_ip
        {
            get { return location_ip; }
            set
            {
                if (value == null) { VALUES.Remove("location_ip"); }
                else VALUES.Set("location_ip", value);
                location_ip = value;
            }
        }
        public string Location_country
        {
            get { return location_country; }
            set
            {
                if (value == null) { VALUES.Remove("location_country"); }
                else VALUES.Set("location_country", value);
                location_country = value;
            }
        }
        public string Location_state
        {
            get { return location_state; }
            set
            {
                if (value == null) { VALUES.Remove("location_state"); }
                else VALUES.Set("location_state", value);
                location_state = value;
            }
        }
        public string Location_city
        {
            get { return location_city; }
            set
            {
                if (value == null) { VALUES.Remove("location_city"); }
                else VALUES.Set("location_city", value);
                location_city = value;
            }
        }

        /// <summary>
        /// A value of -1 removes the form field, so -1 itself can never be reported; any other
        /// value, including other negative numbers, is sent as its decimal text.
        /// </summary>
        public int Client_total_count
        {
            get { return client_total_count; }
            set
            {
                if (value == -1) { VALUES.Remove("client_total_count"); }
                else VALUES.Set("client_total_count", value.ToString());
                client_total_count = value;
            }
        }
        public int Client_solveren_count
        {
            get { return client_solveren_count; }
            set
            {
                if (value == -1) { VALUES.Remove("client_solveren_count"); }
                else VALUES.Set("client_solveren_count", value.ToString());
                client_solveren_count = value;
            }
        }
        public int Server_count
        {
            get { return server_count; }
            set
            {
                if (value == -1) { VALUES.Remove("server_count"); }
                else VALUES.Set("server_count", value.ToString());
                server_count = value;
            }
        }
        public string Plugin_version
        {
            get { return plugin_version; }
            set
            {
                if (value == null) { VALUES.Remove("plugin_version"); }
                else VALUES.Set("plugin_version", value);
                plugin_version = value;
            }
        }
        /// <summary>
        /// This class manage the product entity
        /// </summary>
        public class Product
        {
            public string Name;
            public int Total;
            public int Managed;

            /// <summary>
            /// Managed defaults to -1, but unlike the report counts it is not dropped; the -1 goes
            /// into the serialized JSON as it is.
            /// </summary>
            public Product(string name, int total, int managed = -1)
            {
                Name = name;
                Total = total;
                Managed = managed;
            }

        }

        public class eraLicense
        {
             
            public string licensedTo;
            public string partnerId;
            public string licenseProduct;
            public string licenseExpires;
            public int licenseClients;

            public eraLicense(string licensedto , string partnerid, string licenseproduct, string licenseexpires, int licenseclients)
            {
                this.licensedTo = licensedto;
                this.partnerId = partnerid;
                this.licenseProduct = licenseproduct;
                this.licenseExpires = licenseexpires;
                this.licenseClients = licenseclients;
            }
        }

        public class Message
        {
            public enum Message_Type { Issue, Suggestion, Feedback, Request, Support};
            public Message_Type Type;
            public string Subject;
            public string Body;
            public string Contact_Name;
            public string Contact_Number;
            public string Contact_Email;

            /// <summary>
            /// The optional contact fields default to empty strings, so they still appear in the
            /// JSON with empty values rather than being absent.
            /// </summary>
            public Message(Message_Type type, string body, string subject = "", string contact_name = "", string contact_number = "", string contact_email = ""  )
            {
                Type = type;
                Body = body;
                Subject = subject;
                Contact_Name = contact_name;
                Contact_Number = contact_number;
                Contact_Email = contact_email;

            }
        }
        #endregion
        /// <summary>
        /// Posts every field currently in VALUES. VALUES lives as long as the instance, so each
        /// call resends what earlier setters and Send overloads set.
        /// </summary>
        private string send(string key)
        {
            string result = "";
            // The using block disposes the WebClient after its single upload.
            using (WebClient client = new WebClient())
            { 
                // The key is appended with no separator, so server_url must end where the key path
                // begins, as the default's trailing slash does. UploadValues form-encodes VALUES
                // as the POST body and throws a WebException if the request fails, which reaches
                // the Send caller.
                byte[] responsebytes = client.UploadValues(string.Format("{0}{1}",server_url,key), "POST", VALUES);
                // Response bytes are decoded with the system default encoding, not UTF-8.
                result = Encoding.Default.GetString(responsebytes);
            }
  
 
            return result;
        }
        #region SEND_METHODS
        public string Send(string key)
        {
            // Sends only what the property setters and earlier Send calls have left in VALUES.
            return send(key);
        }
        /// <summary>
        /// The array goes out as JSON, then UTF-8 Base64. An empty array gives "[]", which becomes
        /// "W10=". Each call replaces the "Products" value in VALUES.
        /// </summary>
        public string Send(string key, Product[] products)
        {
            var serializer = new JavaScriptSerializer();
            string prods =Base64Encode(serializer.Serialize(products));
             
            VALUES.Set("Products", prods);
            return send(key);
        }
        public string Send(string key, eraLicense[] eralicenses)
        {
            var serializer = new JavaScriptSerializer();
            string licenses = Base64Encode(serializer.Serialize(eralicenses));
            VALUES.Set("eraLicenses", licenses);
            return send(key);
        }
        /// <summary>
        /// Both arrays are set before a single post, so the request carries "Products" and
        /// "eraLicenses" together, plus anything already in VALUES, such as "Messages" from an
        /// earlier call.
        /// </summary>
        public string Send(string key, Product[] products, eraLicense[] eralicenses)
        {
            var serializer = new JavaScriptSerializer();
            string licenses = Base64Encode(serializer.Serialize(eralicenses));
            string prods = Base64Encode(serializer.Serialize(products));
            VALUES.Set("eraLicenses", licenses);
            VALUES.Set("Products", prods);
            return send(key);
        }
        public string Send(string key, Message[] messages)
        {
            var serializer = new JavaScriptSerializer();
            string msgs = Base64Encode(serializer.Serialize(messages));
            VALUES.Set("Messages", msgs);
            return send(key);
        }
        
        /// <summary>
        /// As with the other pair overload, one post carries both fields along with any earlier
        /// "eraLicenses" value still held in VALUES.
        /// </summary>
        public string Send(string key, Product[] products, Message[] messages)
        {
            var serializer = new JavaScriptSerializer();
            string prods = Base64Encode(serializer.Serialize(products));
            string msgs = Base64Encode(serializer.Serialize(messages));
            VALUES.Set("Messages", msgs);
            VALUES.Set("Products", prods);
            return send(key);
        }
        #endregion
        /// <summary>
        /// Base64Encode based on utf8
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        private string Base64Encode(string plainText)
        {
            // Encoding to UTF-8 first keeps non-ASCII text intact; "é", for example, becomes two
            // bytes before the Base64 step.
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// get the key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetKey(string key)
        {
            // Only keys shorter than three characters are refused, so a three-character key is
            // accepted; a null key throws NullReferenceException here.
            if (key.Length < 3)
            {
                throw new Exception("Key parameter must be greater than 3 characters.");
            }
             
            // With keylen at 20, initLen gives 6, so every key starts with six random characters.
            int initlen = initLen();
            string initcode = initCode(initlen);
            // The name affects only the characters derived after the random part, so the same name
            // yields a different key on each call.
            string EnhancedCode = extendCode(initcode, key);
            // format keeps the first 20 characters: the 6 random ones followed by the first 14
            // derived ones.
            return format(EnhancedCode);
        }

      
        /// <summary>
        /// before the adding start with '-'
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        private string format(string serial)
        {
            // serial needs at least keylen (20) characters or ar[i] throws
            // IndexOutOfRangeException; extendCode returns 28.
            char[] ar = serial.ToCharArray();
            int len = keylen;
            string ret = "";
            for (int i = 0; i < len; i++)
            {
                // Dashes before positions 4, 8, 12 and 16 give five groups of four, so
                // "ABCDEFGHJKLMNPQRSTUV" becomes "ABCD-EFGH-JKLM-NPQR-STUV".
                if (i == 4 || i == 8 || i == 12 || i == 16) ret += "-";
                ret += ar[i].ToString();
            }
            return ret;
        }

        /// <summary>
        /// Extends the InitCode to create a valid license code, suitable for licensing
        /// </summary>
        /// <param name="initcode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string extendCode(string initcode, string name)
        {
            string codesum = sumDigit(initcode);
            // The name gets a fixed suffix before being added to the random code as base-36
            // numbers; the resulting base-36 text is appended after sumDigit's part.
            codesum+=add32(initcode,name+"EiEiO");
            codesum = codesum.ToUpper();
            
            codesum=ReplaceAll(codesum,new []{"0","1","O","I"}, new[]{ "","","","" } );

            int codelen = codesum.Length;
            string EnhancedCodeSum = "";
            int i = 0;
            // Each pass takes one character from the front and one from the back, so nine passes
            // build 18 characters in the order first, last, second, second-to-last and so on.
            // codesum needs at least nine characters, or Substring throws
            // ArgumentOutOfRangeException.
            while (EnhancedCodeSum.Length < keylen - 2)
            {
                EnhancedCodeSum += codesum.Substring(i, 1);
                EnhancedCodeSum += codesum.Substring(codelen - i - 1, 1);
                i++;
            }

            // With a six-character initcode the returned string is 6 + 18 + 4 = 28 characters
            // long.
            return initcode + EnhancedCodeSum + "6F75";
        }

        /// <summary>
        /// add a with b need in base36
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string add32(string a, string b)
        {
            // Characters outside 0-9 and A-Z, such as spaces in the name, count as digit 0 in
            // Base36to10.
            long sum = Base36to10(a) + Base36to10(b);
            string result = Base10to36(sum);
            // Base10to36 returns lowercase text, which is why lowercase o and i are in the list.
            result=ReplaceAll(result,new[] {"0","1","O","I","o","i"},new []{"","","","","",""});
            return result;
        }

        private string sumDigit(string str)
        {
            char[] ar = str.ToCharArray();
            long sum = 0;
            for (int i = 0; i < ar.Count(); i++)
            {
                // Each character is converted on its own and the digit values are added as plain
                // numbers, so "A7" gives 10 + 7 = 17.
                sum += Base36to10(ar[i].ToString());
            
            }
            string result = sum.ToString();
            // The sum is decimal text, so only the "0" and "1" entries can match; 17 becomes "BY7"
            // and 10 becomes "BYAZ".
            result=ReplaceAll(result,new []{"0","1","O","I","o","i"},new[] {"AZ","BY","29","38","29","38" });

            return result;
        }

        private int initLen()
        {
            // 20 / 3 is 6 by integer division; Math.Max keeps at least one character when keylen
            // is below 3.
            int ret = keylen / 3;
            ret = Math.Max(ret, 1);
            return ret;
        }

        private string initCode(int length = 14)
        {
            //generate the licensekey-initcode randomly
            string chars = basechar;
            int len = chars.Length - 1;
            string ret = "";
            length = Math.Max(length, 1);
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                if (length > 0)
                {
                    while (ret.Length < length)
                    {
                        rng.GetBytes(buffer);
                        // Each character is picked by reading four cryptographically random bytes
                        // as an unsigned integer and reducing it modulo len.
                        int index = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)len);
                        ret += chars[index].ToString();
                    }
                }
            }
            return ret;
        }

        private long Base36to10(string a)
        {
            // Uppercasing first makes "a" and "A" both worth 10.
            a = a.ToUpper();
            string b36 = otherchar;
            long ret = 0;
            char[] ar = a.ToCharArray();
            for (int i = 0; i < ar.Length; i++)
            {
                int tmp = 0;
                // A character not in otherchar, such as "-", counts as digit 0 but still takes a
                // position, so "A-" gives 10 × 36 = 360.
                if (b36.IndexOf(ar[i]) > -1)
                {
                    tmp = b36.IndexOf(ar[i]);
                }
                // Each digit is weighted by 36 to the power of its distance from the right end, so
                // "1Z" gives 1 × 36 + 35 = 71.
                long num = (long)Math.Pow(36, Convert.ToDouble(ar.Length - 1 - i)) * tmp;
                ret = ret + num;
            }
            return ret;
        }

        /// <summary>
        /// radix base chars per digit
        /// </summary>
        /// <param name="decimalNumber"></param>
        /// <param name="radix"></param>
        /// <returns></returns>
        private string Base10to36(long decimalNumber, int radix = 36)
        {
            const int BitsInLong = 64;

            // The radix is limited to 2..36 because digits are drawn from otherchar.
            if (radix < 2 || radix > otherchar.Length)
                throw new ArgumentException("The radix must be >= 2 and <= " + otherchar.Length.ToString());

            if (decimalNumber == 0)
                return "0";

            // Digits are written backwards from the end of a 64-slot buffer, which is enough for
            // any long in base 2, and the filled tail is then copied out.
            int index = BitsInLong - 1;
            // Math.Abs throws OverflowException for long.MinValue.
            long currentNumber = Math.Abs(decimalNumber);
            char[] charArray = new char[BitsInLong];

            while (currentNumber != 0)
            {
                // For 71: 71 % 36 = 35 gives 'Z' and 71 / 36 = 1 gives '1', so the result is "1z"
                // after lowercasing.
                int remainder = (int)(currentNumber % radix);
                charArray[index--] = otherchar[remainder];
                currentNumber = currentNumber / radix;
            }

            string result = new String(charArray, index + 1, BitsInLong - index - 1);
            if (decimalNumber < 0)
            {
                result = "-" + result;
            }

            return result.ToLower();
        }

        /// <summary>
        /// replace  old with new
        /// </summary>
        /// <param name="source"></param>
        /// <param name="oldValues"></param>
        /// <param name="newValues"></param>
        /// <returns></returns>
        private string ReplaceAll(string source, string[] oldValues, string[] newValues)
        {
            // Build a regex out of the values
            string pattern = string.Join("|", oldValues.Select(old => Regex.Escape(old)).ToArray());

            // Execute the replacement
            return Regex.Replace(source, pattern, (m) =>
            {
                // All patterns are joined into one alternation and matched in a single
                // left-to-right pass, so replacement text is never rescanned: "1" becomes "BY" and
                // that "Y" is not touched again. Matching is case-sensitive, and m.Value equals an
                // entry exactly, so IndexOf finds it; with duplicate entries the first pair wins.
                var index = Array.IndexOf(oldValues, m.Value);
                return newValues[index];
            });
        }

        private string Reverse(string s)
        {
            char[] charArray = new char[s.Length];
            // i walks back from the end while j walks forward from the start, so "abc" becomes
            // "cba"; surrogate pairs are reversed as separate chars.
            for (int i = s.Length - 1, j = 0; i >= 0; i--, j++)
                charArray[j] = s[i];
            return new string(charArray);
        }
    }
}
