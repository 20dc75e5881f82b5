/*
 * Reads the database server address from an INI file through the Windows GetPrivateProfileString
 * call and builds an ODBC connection string for a MySQL database from it. One static connection is
 * opened by abreBanco and closed by fechaBanco, and bancoaberto records whether the last open
 * succeeded. insere runs statements on that connection only while the flag is true, and
 * consultaODBC returns a reader on it. consulta opens a separate connection for each call and
 * returns the rows as a DataTable. insere, fechaBanco and consulta show errors in message boxes
 * instead of throwing, while consultaODBC lets exceptions propagate.
 */
using System;
using System.Text;

using System.Data.Odbc;

using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace allavan
{
    class Banco
    {
        public static Banco db = new Banco();

        /// <summary>
        /// Static fields initialize in textual order, so ip is read before bancodedados and the
        /// shared connection are built from it; a missing key leaves the server name empty.
        /// </summary>
        public static string ip = INIGetKeyValue("VALRALINComanda", "IPServidor", @"C:\VALRALINComanda\config.ini");

        public static string bancodedados = "Driver={MySQL ODBC 5.1 Driver};" + "Server=" + ip + ";Trusted_Connection=Yes;" + "Database=mgmcomanda;" + "uid=root;pwd=YOUR_PASSWORD";

        public static string stringConnection = bancodedados;

        /// <summary>
        /// One shared connection for abreBanco, insere and consultaODBC; consulta opens its own per
        /// call.
        /// </summary>
        public static OdbcConnection DbConnection = new OdbcConnection(stringConnection);

        public static OdbcCommand DbCommand;

        public static OdbcDataReader DbDataReader;

        public static bool bancoaberto = false;

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string sectionName,
            string keyName, string defaultValue, StringBuilder returnText,
            int bufferSize, string fileName);

        public static string INIGetKeyValue(string strSection, string strKeyName,
                                    string strFileName)
        {
            int lngRet = 0;
            // Values longer than this buffer are cut short by the API.
            int intSize = 2048;
            StringBuilder strBuffer = new StringBuilder(intSize);
            lngRet = GetPrivateProfileString(strSection, strKeyName, "", strBuffer,
                                    intSize, strFileName);

            // The API returns the number of characters copied, so a missing key and an empty value
            // both give an empty string.
            if (lngRet == 0)
            {
                return "";
            }
            return strBuffer.ToString();
        }

        public static bool abreBanco()
        {
            try {
                // Any failure here is swallowed and shows up only through the return value and
                // bancoaberto.
                DbConnection.Open();
                bancoaberto = true;
                return true;
            }
            catch (Exception)
            {
                bancoaberto = false;
                return false;
            }
            
        }

        public static void fechaBanco()
        {
            try
            {
                DbConnection.Close();
                bancoaberto = false;
            }
            catch
            {
                bancoaberto = false;
                MessageBox.Show("Impossível fechar banco de dados");
            }
        }

        public static bool insere(string sql)
        {
            try
            {
                // If abreBanco has not succeeded, this returns false without touching the
                // database.
                if (bancoaberto)
                {
                    DbCommand = DbConnection.CreateCommand();
                    DbCommand.CommandText = sql;
                    // The statement runs through a reader that is read once and then closed, which
                    // frees the shared connection for the next command.
                    DbDataReader = DbCommand.ExecuteReader();
                    DbDataReader.Read();
                    DbDataReader.Close();
                    DbCommand.Dispose();
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// The caller must have opened the shared connection with abreBanco and must close the
        /// returned reader before another command runs on it.
        /// </summary>
        public static OdbcDataReader consultaODBC(string sql)
        {
            DbCommand = DbConnection.CreateCommand();
            DbCommand.CommandText = sql;
            DbDataReader = DbCommand.ExecuteReader();
            return DbDataReader;
        }

        public static System.Data.DataTable consulta(string sql)
        {
            OdbcCommand cmd = new OdbcCommand(sql);

            using (var connection = new OdbcConnection(bancodedados))
            {
                cmd.Connection = connection;
                try
                {
                    connection.Open();
                    OdbcDataReader rd = cmd.ExecuteReader();
                    // A query with no rows falls through to return null, so callers get null both
                    // for empty results and for errors.
                    if (rd.HasRows)
                    {

                        System.Data.DataTable dt = new System.Data.DataTable();
                        // Load consumes the reader; the using block then closes the per-call
                        // connection.
                        dt.Load(rd);
                        cmd.Dispose();
                        return dt;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            cmd.Dispose();
            return null;
        }
    }
}
