/*
 * Holds the fields of the login answer and turns its product list into size limits. choiceRes
 * converts one product's min_res into a resolution tagged with its group. groupResolution collects
 * every product of one group as a menu item with its aspect ratio, name and index into choice. md5
 * gives the lowercase hex MD5 of a string's UTF-8 bytes, which is the form the tests expect for a
 * remembered password.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using iResize;

namespace _24uploader
{
    /// <summary>
    /// The customer as the login answer (JSON) describes him.
    /// </summary>
    public class registration
    {
        public string cn;
        public string pw;
        public bool loged;
        public int subversion;
        public string ftp_url;
        public string ftp_nick;
        public string ftp_pass;
        public string pid;
        /// <summary>
        /// Starts empty, so groupResolution returns an empty list when the answer lists no
        /// products.
        /// </summary>
        public choiceItem[] choice = new choiceItem[0];
        public string advert;
        public string advert_url;
        public string system_start_url;

        public static string md5(string text)
        {
            using (MD5 hash = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    // "x2" writes two lowercase hex digits per byte, so the 16-byte hash becomes
                    // 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// The product's size limit from its min_res "AxB", carrying its group.
        /// </summary>
        public resolution choiceRes(choiceItem item)
        {
            // As the tests show, "1200x1800" gives sizeMax 1800, sizeMin 1200 and div 1200/1800. A
            // string such as "A4", or null, gives a resolution without a limit.
            resolution res = new resolution(item.min_res);
            res.group = item.group;
            return res;
        }

        /// <summary>
        /// The products of one group, each with its index in choice.
        /// </summary>
        public List<resolutionMenuItem> groupResolution(string group)
        {
            List<resolutionMenuItem> list = new List<resolutionMenuItem>();
            for (int i = 0; i < choice.Length; i++)
            {
                if (choice[i].group == group)
                {
                    // index is the position in the whole choice array, not in the filtered list,
                    // so a menu item can point back to its product.
                    list.Add(new resolutionMenuItem() { div = choiceRes(choice[i]).div, text = choice[i].ToString(), index = i });
                }
            }
            return list;
        }
    }

    /// <summary>
    /// A product of the shop.
    /// </summary>
    public class choiceItem
    {
        public string name;
        public string url;
        public string group;
        public string min_res;

        public override string ToString()
        {
            return name;
        }
    }

    public class resolutionMenuItem
    {
        public float div;
        public string text;
        public int index;
    }

    public class bestResolutionData
    {
        public int totalCount;
        public int doneCount;

        public float progress
        {
            get
            {
                // Float division: 3 of 4 gives 75. A totalCount of zero gives NaN or infinity
                // instead of an exception.
                return (float)doneCount / totalCount * 100.0f;
            }
        }
    }
}
