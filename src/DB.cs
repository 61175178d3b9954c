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
            return result.Trim();
        }
    }
}
