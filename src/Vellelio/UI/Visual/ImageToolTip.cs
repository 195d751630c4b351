/*
 * Draws a stack of tooltip lines at the mouse, but only when their content differs from the last
 * set drawn. The joined text of the tips is hashed with SHA-256 and kept in the static lasHash,
 * which all callers share. Repeated calls with the same tips return false without drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
namespace Vellelio.UI.Visual
{
    class ImageToolTip
    {
        public static String lasHash = "";
        public static bool render(Graphics g, List<String> tips, int mouseX, int mouseY)
        {
            // An empty list draws nothing and leaves lasHash unchanged, so the next non-empty set
            // is compared with the last set actually drawn.
            if (tips.Count > 0)
            {
                string sTmp = "";
                foreach (String s in tips)
                {
                    sTmp += s;
                }
                byte[] hash;
                using (System.Security.Cryptography.HashAlgorithm sha256 = System.Security.Cryptography.SHA256.Create())
                    hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(sTmp));

                if (getHashString(hash) == lasHash)
                {
                    lasHash = getHashString(hash);
                    return false;
                }
                else
                {

                    lasHash = getHashString(hash);
                    draw(g, tips, mouseX, mouseY);
                    return true;
                }
            }

            return false;
        }

        private static void draw(Graphics g, List<String> tips, int mouseX, int mouseY)
        {
            using (Font f = new Font("Arial", 12))
            using (StringFormat d = new StringFormat())
            {
                Brush s = Brushes.Black;
                int count = 0;
                foreach (String str in tips)
                {
                    // Each line sits 15 pixels below the previous one; e.g. the third tip is drawn
                    // at mouseY + 30.
                    g.DrawString(str, f, s, mouseX, mouseY + (count * 15), d);
                    count++;
                }
            }
        }

        /// <summary>
        /// Uppercase hex with two digits per byte, so a SHA-256 hash gives 64 characters.
        /// </summary>
        private static string getHashString(byte[] hash)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (byte b in hash)


                stringBuilder.Append(b.ToString("X2"));

            return stringBuilder.ToString();
        }
    }
}
