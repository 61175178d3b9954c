/*
 * Converts text to the uppercase initial letter of each character's pinyin, one character at a
 * time, by encoding the character in GB2312 and finding its two-byte code among ascending start
 * values. Characters that don't encode to two bytes, or fall outside the table, pass through
 * unchanged.
 */
using System;
//Access对象
using System.Data.OleDb;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class DB
    {
        static public string ToPinYin(string hanzi) 
        {
            string result = "";
            for (int i = 0; i < hanzi.Length; i++)
            {
                result += CaseToPinChar(hanzi[i].ToString());
            }
            // Trim drops whitespace that passed through unchanged at either end.
            return result.Trim();
        }

        //GB2312一级汉字按拼音排序,各声母的起始区位码
        static private readonly int[] PinStarts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481 };
        static private readonly string PinChars = "ABCDEFGHJKLMNOPQRSTWXYZ";

        static public string CaseToPinChar(string hanzi)
        {
            byte[] code = System.Text.Encoding.GetEncoding("gb2312").GetBytes(hanzi);
            // ASCII letters, digits and spaces encode to one byte and return as-is.
            if (code.Length != 2)
            {
                return hanzi;
            }
            // Lead byte is the high part: bytes 176 and 161 give 176*256+161 = 45217, the first
            // start, so that character maps to "A".
            int area = code[0] * 256 + code[1];
            // Scanning from the top, the first start not above the code marks its letter, since
            // PinChars[i] pairs with PinStarts[i]; codes above 55289 are returned unchanged.
            for (int i = PinStarts.Length - 1; i >= 0; i--)
            {
                if (area >= PinStarts[i])
                {
                    return area <= 55289 ? PinChars[i].ToString() : hanzi;
                }
            }
            // Only codes below 45217 reach here.
            return hanzi;
        }
    }
}
