/*
 * Reads and writes input and output values in an Access database through the Jet OLE DB provider.
 * One static connection and one static command are shared by all instances. The constructor opens
 * the connection and attaches the command, and datenbankSchliessen closes it, so queries and
 * updates work only between those two calls.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace RouterCom2
{
    class Datenbankverwaltung
    {

        static string DBverbindung = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\\Ausgaenge.mdb";
        static OleDbConnection conn = new OleDbConnection(DBverbindung);
        static OleDbCommand cmd = new OleDbCommand();

        public Datenbankverwaltung()
        {
            // Opening an OleDbConnection that is already open throws, so a second instance must
            // not be created before datenbankSchliessen.
            conn.Open();
            cmd.Connection = conn;
        }

        public void datenbankSchliessen()
        {
            conn.Close();
        }

        /// <summary>
        /// Writes the value into Ausgang1 of the row with modul 4. Database errors are not caught
        /// and reach the caller.
        /// </summary>
        public void datenbankEintragAusgang(int wert1)
        {
            string str = "UPDATE ausgaengeRelais4 SET Ausgang1 = ? WHERE modul = 4";
            cmd.CommandText = str;
            // The command is shared, so parameters from the previous call are cleared before the
            // single positional ? is bound.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", wert1);
            cmd.ExecuteNonQuery();
        }
        public void datenbankEintragEingang(int wert1)
        {
            string str = "UPDATE Eingaenge SET Eingang1 = ? WHERE ModulAdresse = 4";
            cmd.CommandText = str;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", wert1);
            cmd.ExecuteNonQuery();
        }

        public void datenbankAbfrageAusgang()
        {
            try
            {
                string str = "SELECT Ausgang1 FROM ausgaengeRelais4 WHERE modul = 4";

                OleDbDataAdapter ad = new OleDbDataAdapter(str, conn);

                DataSet ds = new DataSet();
                ad.Fill(ds);

                DataTable table = ds.Tables[0];

                foreach (DataRow row in table.Rows)
                {
                }
            }
            catch{}
        }

        public string datenbankAbfrageEingaenge(string eingangsNr, byte moduladresse)
        {
            try
            {
                // A column name cannot be a parameter, so it is bracketed with any ] removed to
                // keep it one identifier. The module address is bound as an int parameter.
                string str = "SELECT [" + eingangsNr.Replace("]", "") + "] FROM Eingaenge WHERE ModulAdresse = ?";
                
                OleDbDataAdapter ad = new OleDbDataAdapter(str, conn);
                ad.SelectCommand.Parameters.AddWithValue("?", (int)moduladresse);

                DataSet ds = new DataSet();
                ad.Fill(ds);

                DataTable table = ds.Tables[0];

                // Returns the first row's value as text. With no row, or on any exception, the
                // method returns "Fehler".
                foreach (DataRow row in table.Rows)
                {                    
                    return row[eingangsNr].ToString();
                }
            }
            catch {}
            return "Fehler";
        }

        public string datenbankAbfrageAusgaengeEingaenge(string ausgangsNr, byte moduladresse)
        {
            try
            {
                // Same query shape as datenbankAbfrageEingaenge, with the column taken from
                // ausgangsNr and also read from table Eingaenge.
                string str = "SELECT [" + ausgangsNr.Replace("]", "") + "] FROM Eingaenge WHERE ModulAdresse = ?";

                OleDbDataAdapter ad = new OleDbDataAdapter(str, conn);
                ad.SelectCommand.Parameters.AddWithValue("?", (int)moduladresse);

                DataSet ds = new DataSet();
                ad.Fill(ds);

                DataTable table = ds.Tables[0];

                foreach (DataRow row in table.Rows)
                {
                    return row[ausgangsNr].ToString();
                }
            }
            catch { }
            return "Fehler";
        }
    }
}
