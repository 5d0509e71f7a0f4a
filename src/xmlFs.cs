/*
 * Exports analysis results as XML through ADO.NET DataSets. Each export builds an in-memory table
 * whose columns are mapped to attributes, fills one row per region or crack, and writes the XML
 * without an inline schema. The second region export adds a nested child table, so each region
 * element carries its pixel coordinates. A separate routine makes sure a fixed data folder exists,
 * then writes a small name/value settings document into it.
 */
namespace 分形2005
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    internal class xmlFs
    {
        /// <summary>
        /// Writes one particle element per region into particles.xml in the given folder, which
        /// must already exist and is joined with a backslash.
        /// </summary>
        public static void createParticlesXML(Area[] allArea, string path)
        {
            DataTable table;
            DataColumn column;
            DataSet dataSet = new DataSet("particles");
            table = new DataTable("particle");
            // Every column is typed String, so the numbers assigned below are stored as their text
            // form. Attributes are written in column order, so height comes before width.
            column = new DataColumn("id", Type.GetType("System.String"), "", MappingType.Attribute);
            column.AllowDBNull = false;
            table.Columns.Add(column);
            column = new DataColumn("area", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("perimeter", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("height", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("width", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("fdirection", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            dataSet.Tables.Add(table);
            // The first two array entries are skipped. Each id written is one lower than its ID,
            // so an ID of 5 appears as 4.
            for (int i = 2; i < allArea.Length; i++)
            {
                DataRow row = table.NewRow();
                row["id"] = allArea[i].ID - 1;
                row["area"] = allArea[i].items.Count;
                // Math.Round with a digit count rounds midpoints to even, so 0.125 becomes 0.12,
                // not 0.13.
                row["perimeter"] = Math.Round(allArea[i].perimeter, 2);
                row["width"] = Math.Round(allArea[i].fWidth, 2);
                row["height"] = Math.Round(allArea[i].fHeight, 2);
                row["fdirection"] = Math.Round(allArea[i].fDirection, 2);
                table.Rows.Add(row);
            }
            dataSet.WriteXml(path + @"\particles.xml", XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Writes every region to the full file name given. Each region's pixels are written as
        /// nested p elements.
        /// </summary>
        public static void createParticlesXML2(Area[] allArea, string name)
        {
            DataTable table;
            DataColumn column;
            DataSet dataSet = new DataSet("Regions");
            table = new DataTable("Region");
            column = new DataColumn("id", Type.GetType("System.String"), "", MappingType.Attribute);
            column.AllowDBNull = false;
            table.Columns.Add(column);
            column = new DataColumn("area", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("perimeter", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("height", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("width", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("direction", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            dataSet.Tables.Add(table);
            DataTable table2 = new DataTable("p");
            // MappingType.Hidden keeps this link column out of the XML. It exists only so the
            // relation below can tie each pixel row to a region row.
            column = new DataColumn("particle_Id", Type.GetType("System.String"), "", MappingType.Hidden);
            table2.Columns.Add(column);
            column = new DataColumn("x", Type.GetType("System.String"), "", MappingType.Attribute);
            column.AllowDBNull = false;
            table2.Columns.Add(column);
            column = new DataColumn("y", Type.GetType("System.String"), "", MappingType.Attribute);
            column.AllowDBNull = false;
            table2.Columns.Add(column);
            dataSet.Tables.Add(table2);
            DataRelation relation = dataSet.Relations.Add("包含像素", dataSet.Tables["Region"].Columns["id"], dataSet.Tables["p"].Columns["particle_Id"]);
            // Nested makes WriteXml place each p row inside the Region element whose id equals
            // that row's particle_Id, instead of listing the rows in a separate flat block.
            relation.Nested = true;
            for (int i = 0; i < allArea.Length; i++)
            {
                DataRow row = table.NewRow();
                row["id"] = allArea[i].ID;
                row["area"] = allArea[i].items.Count;
                row["perimeter"] = Math.Round(allArea[i].perimeter, 2);
                row["width"] = Math.Round(allArea[i].fWidth, 2);
                row["height"] = Math.Round(allArea[i].fHeight, 2);
                row["direction"] = Math.Round(allArea[i].fDirection, 2);
                table.Rows.Add(row);
                // The stack is filled in the collection's order and popped in reverse, so pixels
                // appear in the file last-first. An empty items collection adds a region with no p
                // children.
                Stack<Point> stack = new Stack<Point>(allArea[i].items);
                while (stack.Count > 0)
                {
                    row = table2.NewRow();
                    row["particle_Id"] = i;
                    // Peek and then Pop read the same top point, so x and y in one row always come
                    // from a single pixel.
                    row["x"] = stack.Peek().X;
                    row["y"] = stack.Pop().Y;
                    table2.Rows.Add(row);
                }
            }
            dataSet.WriteXml(name, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Creates the fixed data folder if it is absent. Any exception, for example a denied write
        /// under Program Files, is swallowed and shown as a message box, and control returns to the
        /// caller.
        /// </summary>
        public static void createFolder()
        {
            string folderName = @"C:\Program Files\PCAS\data";
            try
            {
                new System.IO.DirectoryInfo(folderName);
                if (!System.IO.Directory.Exists(folderName))
                {
                    System.IO.Directory.CreateDirectory(folderName);
                }
            }
            catch
            {
                MessageBox.Show("Error in registering the program, right click the program and run the application as an administrator");
            }
        }

        /// <summary>
        /// Calls createFolder before writing. The file name is written into the document as a
        /// Version value, and it is also used as the file's name inside the data folder.
        /// </summary>
        public static void writeMainXml(string xmlName)
        {
            string oPath = @"C:\Program Files\PCAS\data";
            createFolder();
            DataSet dataSet = new DataSet("PCAS");
            DataTable table = new DataTable("set");
            DataColumn column = new DataColumn("name", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("value", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            writeNewRow(table, "Author", "Jane Doe");
            writeNewRow(table, "E-mail", "author@mail.example");
            writeNewRow(table, "Software", "Crack Image Analysis System (CIAS)");
            // The table has no key, so two rows with the same name are both kept and written.
            writeNewRow(table, "Software", "Pore and Crack Analysis System (PCAS)");
            writeNewRow(table, "Version", xmlName);
            dataSet.Tables.Add(table);
            // Adding the table to the DataSet after its rows are filled is enough; WriteXml writes
            // every row present when it is called.
            dataSet.WriteXml(oPath + "\\" + xmlName, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// The table must already have name and value columns, or the indexer throws. The row is
        /// appended at the end, so rows are written in call order.
        /// </summary>
        public static void writeNewRow(DataTable table, string dname, string dvalue)
        {
            DataRow row = table.NewRow();
            row["name"] = dname;
            row["value"] = dvalue;
            table.Rows.Add(row);
        }

        /// <summary>
        /// Writes one crack element per line into cracks.xml in the given folder.
        /// </summary>
        public static void createCracksXML(line[] allLine, string path)
        {
            DataTable table;
            DataColumn column;
            DataSet dataSet = new DataSet("cracks");
            table = new DataTable("crack");
            column = new DataColumn("id", Type.GetType("System.String"), "", MappingType.Attribute);
            column.AllowDBNull = false;
            table.Columns.Add(column);
            column = new DataColumn("area", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("length", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("width", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("direction", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("pointa", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            column = new DataColumn("pointb", Type.GetType("System.String"), "", MappingType.Attribute);
            table.Columns.Add(column);
            dataSet.Tables.Add(table);
            for (int i = 0; i < allLine.Length; i++)
            {
                DataRow row = table.NewRow();
                row["id"] = allLine[i].id;
                // The area attribute is the count of the line's bigItems, not a computed surface.
                row["area"] = allLine[i].bigItems.Count;
                row["length"] = Math.Round(allLine[i].length, 2);
                row["width"] = Math.Round(allLine[i].averWidth, 2);
                row["direction"] = Math.Round(allLine[i].direction, 2);
                // The end points are stored as whatever text their ToString returns.
                row["pointa"] = allLine[i].A.ToString();
                row["pointb"] = allLine[i].B.ToString();
                table.Rows.Add(row);
            }
            dataSet.WriteXml(path + @"\cracks.xml", XmlWriteMode.IgnoreSchema);
        }
    }
}
