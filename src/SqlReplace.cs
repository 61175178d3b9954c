/*
 * Turns full .NET type names into shorter spellings. Rp rewrites every occurrence inside a piece
 * of text to a C# keyword or short type name using the table below. ConvertToSqlType maps one
 * exact type name to the text of a SqlDbType member name.
 */
namespace WindowsApplication1
{
    /// <summary>
    /// .NET类型名的替换
    /// </summary>
    public class SqlReplace
    {
        /// <summary>
        /// Rp applies these rows top to bottom, replacing the first column with the second.
        /// </summary>
        private static readonly string[,] SystemTypes = new string[,]
        {
            { "System.String", "string" },
            { "System.Int32", "int" },
            { "System.Int16", "short" },
            { "System.Int64", "long" },
            { "System.Byte", "byte" },
            { "System.Boolean", "bool" },
            { "System.Decimal", "decimal" },
            { "System.Double", "double" },
            { "System.Single", "float" },
            { "System.DateTime", "DateTime" },
            { "System.Guid", "Guid" },
            { "System.Object", "object" }
        };

        public static string Rp(string text)
        {
            for (int i = 0; i < SystemTypes.GetLength(0); i++)
            {
                // Replace is ordinal and matches substrings. So "System.Byte[]" becomes "byte[]",
                // and "System.Object" inside "System.ObjectModel" becomes "objectModel". A null
                // text throws here.
                text = text.Replace(SystemTypes[i, 0], SystemTypes[i, 1]);
            }
            return text;
        }

        public static string ConvertToSqlType(string type)
        {
            switch (type)
            {
                case "System.String": return "SqlDbType.NVarChar";
                case "System.Int32": return "SqlDbType.Int";
                case "System.Int16": return "SqlDbType.SmallInt";
                case "System.Int64": return "SqlDbType.BigInt";
                case "System.Byte": return "SqlDbType.TinyInt";
                case "System.Boolean": return "SqlDbType.Bit";
                case "System.DateTime": return "SqlDbType.DateTime";
                case "System.Decimal": return "SqlDbType.Decimal";
                case "System.Double": return "SqlDbType.Float";
                case "System.Single": return "SqlDbType.Real";
                case "System.Guid": return "SqlDbType.UniqueIdentifier";
                case "System.Byte[]": return "SqlDbType.VarBinary";
                // Only exact, case-sensitive names match a case. "System.Object", "System.Char"
                // and null all fall through to Variant.
                default: return "SqlDbType.Variant";
            }
        }
    }
}
