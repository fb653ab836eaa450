using System.Collections.Generic;
using System.Data;

namespace RetailPOS.cls
{
    /// <summary>
    /// A POS terminal of the branch and the serial of its permit ("SERIAL NO.:...").
    /// </summary>
    public class PosterminalDetails
    {
        public int terminalno;
        public string sn;
    }

    /// <summary>
    /// The branch's terminals; read as a list, or as a table with the columns terminalno and sn.
    /// </summary>
    public class PosterminalDetailsList : List<PosterminalDetails>
    {
        public static implicit operator DataTable(PosterminalDetailsList list)
        {
            var table = new DataTable();
            table.Columns.Add("terminalno", typeof(int));
            table.Columns.Add("sn", typeof(string));
            foreach (PosterminalDetails item in list)
                table.Rows.Add(item.terminalno, item.sn);
            return table;
        }
    }
}
