/*
 * Exposes a SOAP web method that loads every row of the Employee table into a DataSet and returns
 * that data to callers as an XML element.
 */
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WebServiceProjectSample
{
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class RentaTra : System.Web.Services.WebService
    {
        [WebMethod]
        public XmlElement GetAllEmployeesDetails()
        {
            // A missing "dbconnection" entry makes the indexer return null and the ToString call
            // throw; the using block disposes the connection on every exit.
            using (SqlConnection cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["dbconnection"].ToString())) {
            cnx.Open();
            SqlCommand cmd = new SqlCommand("select * from Employee", cnx);
            cmd.ExecuteNonQuery();            
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);           
            cnx.Close();
            XmlDataDocument xdoc = new XmlDataDocument(ds);
            // When the XML view has no root element, a detached empty element named after the
            // DataSet is returned instead of null.
            XmlElement root = xdoc.DocumentElement ?? xdoc.CreateElement(ds.DataSetName);           
            return root; }
        }
    }
}
