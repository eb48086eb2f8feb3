/*
 * Runs SELECT queries against a local SQL Server Compact database and flattens the results into
 * delimited strings for callers to split. sqlDispatch maps a command name and a positional string
 * array onto one private query method. Each call opens its own connection from the named
 * connection string and disposes it when done, so calls share no state and may come in any order.
 * The species methods turn status columns into "true"/"false" flags, while the generic methods
 * build the SELECT text from the given table, columns, where or on clause and order, and return
 * rows ended by "|" with each value followed by ",".
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq;

namespace CWHR
{
    /// <summary>
    /// Holds no fields, so one instance can be reused for any number of calls.
    /// </summary>
    class sqlControl
    {
        public string sqlDispatch(string cmd, params string[] values)
        {
            if (cmd == "getSpecActivity")
            {
                return getSpecActivity(values[0]);
            }
            else if (cmd == "getSpecStatus")
            {
                // values[0] is the species ID pattern and values[1] the subspecies name pattern.
                return getSpecStatus(values[0], values[1]);
            }
            else if (cmd == "whereClauseQuery")
            {
                // E.g. values "SPECIES2", "NAME|ID", "ID = @p0", "NAME", "A001" bind "A001" to
                // @p0.
                return whereClauseQuery(values[0], values[1], values[2], values[3], values.Skip(4).ToArray());
            }
            else if (cmd == "whereClauseQueryMulti")
            {
                return whereClauseQueryMulti(values[0], values[1], values[2], values[3], values.Skip(4).ToArray());
            }
            else if (cmd == "whereClauseQueryDistinct")
            {
                return whereClauseQueryDistinct(values[0], values[1], values[2], values[3]);
            }
            else if (cmd == "outerJoinQuery")
            {
                return outerJoinQuery(values[0], values[1], values[2], values[3]);
            }
            // Reached for any command name not listed above, including one differing only in case,
            // since the comparisons are exact.
            return null;

        }

        /// <summary>
        /// Returns the species row as 24 pipe-separated fields: name, scientific name, ID, TNC ID,
        /// class, order, family, origin, migration, daily and seasonal activity, then thirteen
        /// "true"/"false" status flags in the order of the checks below. Returns null when no row
        /// has this ID.
        /// </summary>
        private string getSpecActivity(string species)
        {
            string retFinalString = null;
            using (SqlCeConnection myConnection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["CWHR.Properties.Settings.SQLDBConnectionString"].ConnectionString))
            {
                using (SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM SPECIES2 WHERE ID = @species", myConnection))
                {
                    // A null species is bound as an empty string instead of being passed as a null
                    // parameter value.
                    myCommand.Parameters.AddWithValue("@species", species ?? "");
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(myCommand))
                    {
                        using (DataTable dt = new DataTable())
                        {
                            // Fill opens and closes the connection itself, which is why no
                            // explicit Open call appears.
                            da.Fill(dt);

                            // Flags start false and only ever turn true, so with several matching
                            // rows each flag is true if any row had that column set.
                            string fedEnd = "false";
                            string fedThr = "false";
                            string calEnd = "false";
                            string calThr = "false";
                            string calFuPro = "false";
                            string calSsc = "false";
                            string fedPrEnd = "false";
                            string fedPrThr = "false";
                            string fedCan = "false";
                            string blmSen = "false";
                            string fsSen = "false";
                            string cdfSen = "false";
                            string harvest = "false";

                            string origin = "";

                            foreach (DataRow r in dt.Rows)
                            {
                                // A column counts as set when its text is non-empty; a database
                                // null converts to an empty string and so leaves the flag false.
                                if (r["FED_END"].ToString() != "")
                                {
                                    fedEnd = "true";
                                }
                                if (r["FED_THR"].ToString() != "")
                                {
                                    fedThr = "true";
                                }
                                if (r["CAL_END"].ToString() != "")
                                {
                                    calEnd = "true";
                                }
                                if (r["CAL_THR"].ToString() != "")
                                {
                                    calThr = "true";
                                }
                                if (r["CAL_FU_PRO"].ToString() != "")
                                {
                                    calFuPro = "true";
                                }
                                if (r["CAL_SSC"].ToString() != "")
                                {
                                    calSsc = "true";
                                }
                                if (r["FED_PR_END"].ToString() != "")
                                {
                                    fedPrEnd = "true";
                                }
                                if (r["FED_PR_THR"].ToString() != "")
                                {
                                    fedPrThr = "true";
                                }
                                if (r["FED_CAN"].ToString() != "")
                                {
                                    fedCan = "true";
                                }
                                if (r["BLM_SEN"].ToString() != "")
                                {
                                    blmSen = "true";
                                }
                                if (r["FS_SEN"].ToString() != "")
                                {
                                    fsSen = "true";
                                }
                                if (r["CDF_SEN"].ToString() != "")
                                {
                                    cdfSen = "true";
                                }
                                if (r["HARVEST"].ToString() != "")
                                {
                                    harvest = "true";
                                }
                                // NATIVE is tested second, so a value containing both words yields
                                // NATIVE; a value containing neither leaves origin as it was.
                                if (r["INTRO"].ToString().Contains("INTROD"))
                                {
                                    origin = "INTRODUCED";
                                }
                                if (r["INTRO"].ToString().Contains("NATIVE"))
                                {
                                    origin = "NATIVE";
                                }

                                // Rebuilt for every row, so the last row's columns win while flags
                                // and origin keep what earlier rows set; null columns appear as
                                // empty fields.
                                retFinalString = r["NAME"] + "|" + r["SCI_NAME"] + "|" + r["ID"] + "|" + r["TNC_ID"] + "|" + r["CLASS"] + "|" + r["ORDER_"] + "|" + r["FAMILY"] + "|" + origin + "|" + r["MIGRATION"] + "|" + r["DAILY_ACT"] + "|" + r["SEAS_ACT"] + "|" + fedEnd + "|" + fedThr + "|" + calEnd + "|" + calThr + "|" + calFuPro + "|" + calSsc + "|" + fedPrEnd + "|" + fedPrThr + "|" + fedCan + "|" + blmSen + "|" + fsSen + "|" + cdfSen + "|" + harvest;
                            }
                        }
                    }
                }
            }
            return retFinalString;
        }

        /// <summary>
        /// Matches with LIKE, so callers may pass % or _ wildcards in either argument. Returns the
        /// same thirteen flags as getSpecActivity, in the same order, each true if any matching row
        /// has that column non-empty.
        /// </summary>
        private string getSpecStatus(string species, string subspec)
        {
            string retFinalString = null;
            using (SqlCeConnection myConnection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["CWHR.Properties.Settings.SQLDBConnectionString"].ConnectionString))
            {
                using (SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM SUBS WHERE ID LIKE @species AND SUBSP_NAME LIKE @subspec", myConnection))
                {
                    myCommand.Parameters.AddWithValue("@species", species ?? "");
                    myCommand.Parameters.AddWithValue("@subspec", subspec ?? "");
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(myCommand))
                    {
                        using (DataTable dt = new DataTable())
                        {
                            da.Fill(dt);

                            string fedEnd = "false";
                            string fedThr = "false";
                            string calEnd = "false";
                            string calThr = "false";
                            string calFuPro = "false";
                            string calSsc = "false";
                            string fedPrEnd = "false";
                            string fedPrThr = "false";
                            string fedCan = "false";
                            string blmSen = "false";
                            string fsSen = "false";
                            string cdfSen = "false";
                            string harvest = "false";


                            foreach (DataRow r in dt.Rows)
                            {
                                if (r["FED_END"].ToString() != "")
                                {
                                    fedEnd = "true";
                                }
                                if (r["FED_THR"].ToString() != "")
                                {
                                    fedThr = "true";
                                }
                                if (r["CAL_END"].ToString() != "")
                                {
                                    calEnd = "true";
                                }
                                if (r["CAL_THR"].ToString() != "")
                                {
                                    calThr = "true";
                                }
                                if (r["CAL_FU_PRO"].ToString() != "")
                                {
                                    calFuPro = "true";
                                }
                                if (r["CAL_SSC"].ToString() != "")
                                {
                                    calSsc = "true";
                                }
                                if (r["FED_PR_END"].ToString() != "")
                                {
                                    fedPrEnd = "true";
                                }
                                if (r["FED_PR_THR"].ToString() != "")
                                {
                                    fedPrThr = "true";
                                }
                                if (r["FED_CAN"].ToString() != "")
                                {
                                    fedCan = "true";
                                }
                                if (r["BLM_SEN"].ToString() != "")
                                {
                                    blmSen = "true";
                                }
                                if (r["FS_SEN"].ToString() != "")
                                {
                                    fsSen = "true";
                                }
                                if (r["CDF_SEN"].ToString() != "")
                                {
                                    cdfSen = "true";
                                }
                                if (r["HARVEST"].ToString() != "")
                                {
                                    harvest = "true";
                                }
                            }
                            // Built after the loop, so unlike getSpecActivity this never returns
                            // null: no matching rows give thirteen "false" values.
                            retFinalString = fedEnd + "|" + fedThr + "|" + calEnd + "|" + calThr + "|" + calFuPro + "|" + calSsc + "|" + fedPrEnd + "|" + fedPrThr + "|" + fedCan + "|" + blmSen + "|" + fsSen + "|" + cdfSen + "|" + harvest;
                        }
                    }
                }
            }
            return retFinalString;
        }

        /// <summary>
        /// display holds pipe-separated column names, e.g. "NAME|ID". Each row becomes its values,
        /// each followed by a comma, and the row ends with "|", e.g. "Owl,A001,|Hawk,A002,|". The
        /// method returns null when no rows come back. Values after the first four are bound to
        /// @p0, @p1, ... in the where clause.
        /// </summary>
        private string whereClauseQuery(string table, string display, string whereClause, string orderby, string[] parameters)
        {
            // Pipes become commas for the SELECT list, while the loop below still splits the
            // original display on pipes, so each name must match a result column exactly.
            string formatDisplay = display.Replace('|', ',');

            string where_orderby = "";
            // An empty clause or order adds nothing; e.g. whereClause "ID = @p0" and orderby
            // "NAME" give " WHERE ID = @p0 ORDER BY NAME".
            if (whereClause != "")
            {
                where_orderby = where_orderby + " WHERE " + whereClause;
            }
            if (orderby != "")
            {
                where_orderby = where_orderby + " ORDER BY " + orderby;
            }
            string retString = null;
            using (SqlCeConnection myConnection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["CWHR.Properties.Settings.SQLDBConnectionString"].ConnectionString))
            {
                using (SqlCeCommand myCommand = new SqlCeCommand("SELECT " + formatDisplay + " FROM " + table + where_orderby, myConnection))
                {
                    // Parameters are named by position, so the where clause must refer to them as
                    // @p0, @p1 in the same order the values were passed.
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        myCommand.Parameters.AddWithValue("@p" + i, parameters[i]);
                    }
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(myCommand))
                    {

                        using (DataTable dt = new DataTable())
                        {
                            // The table's columns come from the SELECT list, so a display name
                            // missing from the result makes the row indexer throw
                            // ArgumentException.
                            da.Fill(dt);

                            foreach (DataRow r in dt.Rows)
                            {

                                foreach (string c in display.Split('|'))
                                {
                                    // Commas inside a value become " -" so they cannot be mistaken
                                    // for the field separator, e.g. "Smith, J" becomes "Smith -
                                    // J".
                                    retString = retString + r[c].ToString().Replace(",", " -") + ",";
                                }
                                retString += "|";
                            }
                        }
                    }
                }
            }
            return retString;
        }

        /// <summary>
        /// Places the on clause right after table, so table must itself end in a join such as "A
        /// LEFT OUTER JOIN B"; no parameters are bound. Display entries are qualified as
        /// alias.column, and only the comma-separated entries before the first pipe are written
        /// out, each read by the part after the dot, while every pipe segment is still selected.
        /// </summary>
        private string outerJoinQuery(string table, string display, string onClause, string orderby)
        {
            string formatDisplay = display.Replace('|', ',');

            string on_orderby = "";
            // The on clause is only added when non-empty; with an empty one, table is queried as
            // given.
            if (onClause != "")
            {
                on_orderby = on_orderby + " ON " + onClause;
            }
            if (orderby != "")
            {
                on_orderby = on_orderby + " ORDER BY " + orderby;
            }
            string retString = null;
            using (SqlCeConnection myConnection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["CWHR.Properties.Settings.SQLDBConnectionString"].ConnectionString))
            {
                using (SqlCeCommand myCommand = new SqlCeCommand("SELECT " + formatDisplay + " FROM " + table + on_orderby, myConnection))
                {
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(myCommand))
                    {
                        using (DataTable dt = new DataTable())
                        {
                            da.Fill(dt);

                            foreach (DataRow r in dt.Rows)
                            {

                                foreach (string c in display.Split('|')[0].Split(','))
                                {
                                    // E.g. display "S.NAME,S.ID" with a row Owl, A001 gives
                                    // "Owl,A001,|"; an entry without a dot throws
                                    // IndexOutOfRangeException.
                                    retString = retString + r[c.Split('.')[1]].ToString().Replace(",", " -") + ",";
                                }
                                retString += "|";
                            }
                        }
                    }
                }
            }
            return retString;
        }

        /// <summary>
        /// Builds the SQL and binds parameters like whereClauseQuery, but formats rows like
        /// outerJoinQuery: only entries before the first pipe are output, each qualified as
        /// alias.column and read by the part after the dot.
        /// </summary>
        private string whereClauseQueryMulti(string table, string display, string whereClause, string orderby, string[] parameters)
        {
            string formatDisplay = display.Replace('|', ',');

            string where_orderby = "";
            if (whereClause != "")
            {
                where_orderby = where_orderby + " WHERE " + whereClause;
            }
            if (orderby != "")
            {
                where_orderby = where_orderby + " ORDER BY " + orderby;
            }
            string retString = null;
            using (SqlCeConnection myConnection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["CWHR.Properties.Settings.SQLDBConnectionString"].ConnectionString))
            {
                using (SqlCeCommand myCommand = new SqlCeCommand("SELECT " + formatDisplay + " FROM " + table + where_orderby, myConnection))
                {
                    // Bound by position as @p0, @p1 and so on, exactly as in whereClauseQuery.
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        myCommand.Parameters.AddWithValue("@p" + i, parameters[i]);
                    }
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(myCommand))
                    {

                        using (DataTable dt = new DataTable())
                        {
                            da.Fill(dt);

                            foreach (DataRow r in dt.Rows)
                            {

                                foreach (string c in display.Split('|')[0].Split(','))
                                {
                                    retString = retString + r[c.Split('.')[1]].ToString().Replace(",", " -") + ",";
                                }
                                retString += "|";
                            }
                        }
                    }
                }
            }
            return retString;
        }

        /// <summary>
        /// Formats rows like whereClauseQuery, but selects distinct rows and binds no parameters,
        /// so the where clause must be complete text. Returns null when nothing matches.
        /// </summary>
        private string whereClauseQueryDistinct(string table, string display, string whereClause, string orderby)
        {
            string formatDisplay = display.Replace('|', ',');

            string where_orderby = "";
            if (whereClause != "")
            {
                where_orderby = where_orderby + " WHERE " + whereClause;
            }
            if (orderby != "")
            {
                where_orderby = where_orderby + " ORDER BY " + orderby;
            }
            string retString = null;
            using (SqlCeConnection myConnection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["CWHR.Properties.Settings.SQLDBConnectionString"].ConnectionString))
            {
                // DISTINCT applies across every selected column, so rows differing in any
                // displayed column stay separate.
                using (SqlCeCommand myCommand = new SqlCeCommand("SELECT distinct " + formatDisplay + " FROM " + table + where_orderby, myConnection))
                {
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(myCommand))
                    {

                        using (DataTable dt = new DataTable())
                        {
                            da.Fill(dt);

                            foreach (DataRow r in dt.Rows)
                            {

                                // Plain column names are required here because each is used
                                // directly as the DataRow key.
                                foreach (string c in display.Split('|'))
                                {
                                    retString = retString + r[c].ToString().Replace(",", " -") + ",";
                                }
                                retString += "|";
                            }
                        }
                    }
                }
            }
            return retString;
        }
    }
}
