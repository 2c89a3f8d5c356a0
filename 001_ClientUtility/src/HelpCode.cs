/*
 * Maps characters to one-character codes read from HelpCode.txt in the startup folder and builds a
 * code string for a piece of text. Init fills a static table with 65536 entries, indexed by each
 * character's UTF-16 value. getHelpCode calls Init on first use, then joins the entries for each
 * character.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
namespace ClientUtility
{
    public class HelpCode
    {
        private static bool IsInit = false;
        /// <summary>
        /// 65536 covers every UTF-16 code unit, so any char can index the table.
        /// </summary>
        private static readonly int INTMAX = 65536;
        struct ItemWord
        {
            public char strWord;
            public string strSpell1;//拼音简码
        };
        private static ItemWord[] stWord = new ItemWord[INTMAX];

        public static bool Init()
        {
            String strFileName = Application.StartupPath + "\\HelpCode.txt";
            //读取字库文件
            StreamReader objTxtRead = new StreamReader(strFileName, System.Text.Encoding.Default);
            int i;
            for (i = 0; i < INTMAX; ++i)
            {
                stWord[i].strSpell1 = "";
            }
            string strLine;
            while ((strLine = objTxtRead.ReadLine()) != null)
            {
                char[] ch = strLine.ToCharArray();
                // A usable line has at least three characters: the first is the character, the
                // third is its code, and the second is skipped. For the line "中 Z", entry 0x4E2D
                // gets "Z".
                if (ch.Length < 3)
                {
                    continue;
                }
                int charCode = ch[0];
                if (charCode <= 0 || charCode >= INTMAX)
                {
                    continue;
                }
                stWord[charCode].strWord = ch[0];
                stWord[charCode].strSpell1 = ch[2].ToString();
            }
            objTxtRead.Close();
            // Printable ASCII 32–126 maps to itself and overrides file lines for those characters,
            // so "A1" gives "A1".
            for (i = 32; i < 127; i++)
            {
                stWord[i].strWord = (char)i;
                stWord[i].strSpell1 = string.Format("{0}", stWord[i].strWord);
            }
            // Set only after reading succeeds; if opening the file throws, IsInit stays false and
            // the next getHelpCode call retries.
            IsInit = true;
            return true;
        }


        public static string getHelpCode(string strChinese)
        {
            if (!IsInit)
                Init();//强制Call一次Init()
            string strRet = "";
            char[] ch = strChinese.ToCharArray();
            int i;
            for (i = 0; i < ch.Length; i++)
            {
                int charCode = ch[i];//汉字内码
                if (charCode <= 0 || charCode >= INTMAX)
                    continue;

                // A character with no entry holds "" from Init and adds nothing to the result.
                strRet += stWord[charCode].strSpell1.ToString();
            }
            return strRet;
        }

    }

}
