/*
 * Carries one column's Name, Type, Leng and Isnull as plain settable properties.
 */
namespace WindowsApplication1
{
    /// <summary>
    /// 表的一个字段
    /// </summary>
    public class Syscolumns
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Leng { get; set; }
        public bool Isnull { get; set; }
    }
}
