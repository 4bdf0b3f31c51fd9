/*
 * Loads a lookup table from FamilyID.xml in the working directory into a shared DataSet and maps
 * numeric family IDs to trimmed names, so Init must run before FamilyString.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;

namespace FamilyID
{
    public class FID
    {
        public static DataSet ID = new DataSet();
        public static void Init()
        {
            XmlReader r;
            r = XmlReader.Create(System.Environment.CurrentDirectory + "\\FamilyID.xml", new XmlReaderSettings());
            ID.ReadXml(r);
            r.Close();
            // Rows.Find needs this primary key on the first column.
            ID.Tables[0].PrimaryKey = new DataColumn[] { ID.Tables[0].Columns[0] };
        }
        public static string FamilyString(ushort FamilyID)
        {
            String name = "";
            // Any exception, such as Init not having run, is swallowed and returns an empty
            // string.
            try
            {
                DataRow dr = ID.Tables[0].Rows.Find(FamilyID.ToString());
                if (dr != null)
                {
                    name = dr[1].ToString();
                }
                else
                {
                    name = "UnknowFamily ";
                }
            }
            catch { }
            // Trim drops the trailing space of the unknown-family text.
            return name.Trim();
        }
    }
}
