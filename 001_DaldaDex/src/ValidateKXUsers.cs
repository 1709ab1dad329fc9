/*
 * Asks the database, through one stored procedure, whether a machine ID is registered, and hands
 * back the validity value and licence ID through out parameters.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public class ValidateKXUsers
    {
        /// <summary>
        /// DBCQConn must already be open; otherwise ExecuteNonQuery throws, and the catch shows the
        /// message and returns false. Any failure leaves both outputs empty.
        /// </summary>
        public static bool CheckKX_INET_Registration(SqlConnection DBCQConn, string xMCID, out string xValDate, out string xLicID)
        {
            xValDate = "";
            xLicID = "";
            try
            {
                SqlCommand cmd = new SqlCommand("CPC.xCheckMCRegistration1", DBCQConn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@xMCID", xMCID));
                SqlParameter p1 = new SqlParameter() { ParameterName = "@xValDate", Value = 0, Direction = System.Data.ParameterDirection.Output };
                cmd.Parameters.Add(p1);
                SqlParameter p2 = new SqlParameter() { ParameterName = "@xLicID", Value = 0, Direction = System.Data.ParameterDirection.Output };
                cmd.Parameters.Add(p2);
                cmd.ExecuteNonQuery();
                // A returned value whose text is "0" means no registration: the method returns
                // false with xValDate "0" and xLicID empty.
                if (p1.Value.ToString() == "0")
                {
                    xValDate = p1.Value.ToString();
                    return false;
                }
                xValDate = p1.Value.ToString();
                xLicID = p2.Value.ToString();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
