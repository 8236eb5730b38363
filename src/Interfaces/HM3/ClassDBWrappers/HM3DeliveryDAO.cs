using System;
using System.Collections.Generic;
using System.Data.SQLite;
using CommonUtilities.ExtensionMethods;
using SQLiteDBManager;
using IxmeTia.Interfaces.HM3.Classes;
using ZTTransactions.Classes;
using ZTUtilities;

namespace IxmeTia.Interfaces.HM3.ClassDBWrappers
{
	/// <summary>
	/// Keeps each served meal and whether it was reported to the reporting service and with what
	/// outcome.
	/// </summary>
	public class HM3DeliveryDAO
	{
		// Nome della tabella sul db HM3
		private const string TABLE_NAME = "HM3_DELIV";

		private static string insertStatement = String.Empty;

		/// <summary>
		/// Crea la tabella delle erogazioni
		/// </summary>
		public static void CreateTable()
		{

			List<SQLiteColumn> columns = new List<SQLiteColumn>();

			SQLiteColumn col1 = new SQLiteColumn("DATE_MEAL", SQLiteDBType.Date)
			{
				PrimaryKey = true 
			};	columns.Add(col1);

			SQLiteColumn col2 = new SQLiteColumn("IDCANTEEN", 10)
			{
				PrimaryKey = true
			};	columns.Add(col2);

			SQLiteColumn col3 = new SQLiteColumn("IDSUBCOMP", 6)
			{
				PrimaryKey = true
			}; columns.Add(col3);

			SQLiteColumn col4 = new SQLiteColumn("IDSUBJECT", 16)
			{
				PrimaryKey = true
			};
			columns.Add(col4);

			// Meal time is stored as four-digit "HHmm" text, e.g. 12:30 becomes "1230", so string
			// comparison orders times correctly.
			SQLiteColumn col5 = new SQLiteColumn("TIME_MEAL", 4)
			{
				PrimaryKey = true
			}; columns.Add(col5);

			SQLiteColumn col7 = new SQLiteColumn("IDTRANS", 50);
			columns.Add(col7);

			SQLiteColumn col8 = new SQLiteColumn("TS_DELIV", SQLiteDBType.DateTime);
			columns.Add(col8);

			SQLiteColumn col9 = new SQLiteColumn("SENT", SQLiteDBType.Bool);
			col9.DefaultValue = false;	columns.Add(col9);
			
			SQLiteColumn col10 = new SQLiteColumn("TS_SENT", SQLiteDBType.DateTime); columns.Add(col10);
			
			SQLiteColumn col11 = new SQLiteColumn("SENT_OK", SQLiteDBType.Bool);	
			col11.DefaultValue = false; columns.Add(col11);

			SQLiteColumn col12 = new SQLiteColumn("ERROR_MSG", 254); columns.Add(col12);

			SQLiteTable table = new SQLiteTable(TABLE_NAME);
			table.CreateTable(columns);

			// Insert depends on this template, so CreateTable must run first.
			HM3DeliveryDAO.insertStatement = table.GetInsertStatement();

		}

		/// <summary>
		/// Inserisce l'erogazione
		/// </summary>
		/// <param name="deliv">Erogazione da inserire</param>
		/// <returns>true/false se inserimento ha scucceso</returns>
		public static bool Insert(HM3Delivery deliv)
		{
			SQLiteTransaction transaction = null;

			try
			{
				transaction = SQLiteDatabase.Connection.BeginTransaction();

				// Values follow the column order declared in CreateTable; adding or reordering a
				// column means changing this list too.
				String insertCmd = DBUtils.EscapeCommand(HM3DeliveryDAO.insertStatement,
					 deliv.Date,
					 deliv.IdCanteen,
					 deliv.IdSubComp,
					 deliv.IdSubject,
					 CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(deliv.Time, "HHmm"),
					 deliv.TransactionCode,
					 deliv.DeliveryTS,
					 0, // flag di inviato in false
					null, // null in quanto non si sa
					 0, // flag di inviato con ok in false
					null // anche il msg di ok
					);

				SQLiteDatabase.ExecuteNonQuery(insertCmd, transaction);

				transaction.Commit();

				return true;

			}
			catch (Exception ex)
			{
				if (transaction != null)
				{
					transaction.Rollback();
				}

				ExceptionManager.ManageClassException(ex);
				return false;

			}
		}

		/// <summary>
		/// Metodo che aggiorna la tabella delle erogazioni impostando i campi di invio. Metodo chiamato in caso
		/// di invio al servizio di HReport andato a buon fine
		/// </summary>
		/// <param name="deliv">Erogazione modificata</param>
		public static void UpdateSent(HM3Delivery deliv)
		{
			// Matches the row by the full five-column primary key, with date and time formatted as
			// at insert time.
			string updateStatement =

				"UPDATE " + HM3DeliveryDAO.TABLE_NAME
				+ " SET SENT = 1, TS_SENT = '" + deliv.SendTS.ToString("yyyy-MM-dd HH:mm:ss")
				+ "', SENT_OK = " + (deliv.IsSentOk ? "1" : "0")
				+ ", ERROR_MSG = '" + EscapeValue(deliv.SendErrorMsg)
				+ "' WHERE DATE_MEAL = '"+deliv.Date.ToString("yyyy-MM-dd HH:mm:ss")
				+ "' AND IDCANTEEN = '" + EscapeValue(deliv.IdCanteen)
				+ "' AND IDSUBCOMP = '" + EscapeValue(deliv.IdSubComp)
				+ "' AND IDSUBJECT = '" + EscapeValue(deliv.IdSubject)
				+ "' AND TIME_MEAL = '" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(deliv.Time, "HHmm") + "'";

			// This runs outside a transaction and reports nothing if no row matches.
			SQLiteDatabase.ExecuteNonQuery(updateStatement);
		}

		/// <summary>
		/// Cancella tutte le erogazioni. Chiamato 1 volta al giorno dopo l'invio dei dati o in forza e sync.
		/// </summary>
		public static void DeleteAllFromDatabase()
		{
			SQLiteTransaction transaction = null;

			try
			{
				transaction = SQLiteDatabase.Connection.BeginTransaction();

				SQLiteDatabase.ExecuteNonQuery("DELETE FROM " + HM3DeliveryDAO.TABLE_NAME, transaction);

				transaction.Commit();

			}
			catch (Exception ex)
			{
				// If BeginTransaction itself throws, transaction is still null here.
				if (transaction != null)
				{
					transaction.Rollback();
				}
				ExceptionManager.ManageClassException(ex);
			}
		}

		/// <summary>
		/// Ritrova le erogazioni filtrate
		/// </summary>
		/// <param name="filter"></param>
		/// <returns></returns>
		public static List<HM3Delivery> GetAllBy(String filter)
		{
			List<HM3Delivery> list = new List<HM3Delivery>();

			// The filter is appended verbatim as raw SQL after WHERE; an empty string selects
			// every row.
			String filterWhere = filter == String.Empty ? String.Empty : " WHERE " + filter;

			String cmd = "SELECT * FROM " + HM3DeliveryDAO.TABLE_NAME + filterWhere;

			using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(cmd))
			{
				while (reader.Read())
				{
					HM3Delivery deliv = HM3Delivery.GetOneFromReader(reader);
					list.Add(deliv);
				}
			}

			return list;
		}

		/// <summary>
		/// Metodo chiamato nelle elaborazioni dei batch, quando prima viene ritrovata la transazione di erogazione
		/// sul db SQLite si controlla se quella transazione era già stata precedentemente erogata. 
		/// Occhio che la delivery può non essere trovata se una fasce oraria viene dismessa. 
		/// Questo farà si che le erogazioni rimangano "appese" e quindi non saranno inviate a HReport finchè qualche utente amministrativo non andrà a modificarle.
		/// </summary>
		/// <param name="trans">Transazione in oggetto</param>
		/// <param name="subject">Soggetto dell'erogazione</param>
		/// <returns>Delivery corrispondente</returns>
		public static HM3Delivery GetDeliveryData(HM3DeliveryTransaction trans, Subject subject)
		{
			// Parentheses keep the OR branch inside the key match; without them a not-reserved row
			// from any date or subject would match.
			string cmd = "SELECT * FROM HM3_DELIV "

				+ "WHERE DATE_MEAL = '" + trans.Date.ToString("yyyy-MM-dd HH:mm:ss") + "' AND IDCANTEEN = '" + EscapeValue(trans.Canteen.Code) + "' "
				+ "AND IDSUBCOMP = '" + EscapeValue(subject.IdSubcomp) + "' AND IDSUBJECT = '" + EscapeValue(subject.IdSubject) + "' "

				// se la transazione era stata trovata allora l'orario di erogazione dovrà rienttare all'interno della fascia orario dell'erogazione
				// altrimenti, senza transazione, l'orario dell'erogazione dovrà essere l'orario "non riservazione".
				+ "AND ( TIME_MEAL BETWEEN '" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(trans.CanteenTimeStart, "HHmm") 
				+ "' AND '" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(trans.CanteenTimeEnd, "HHmm") + "' "				
				+ "OR IDTRANS = '' AND TIME_MEAL = '" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(HM3DeliveryTransactionItem.NotReservedTime, "HHmm") + "' " 
				+ " )";
			
			using (SQLiteDataReader reader = SQLiteDatabase.ExecuteReader(cmd))
			{
				// se non dovesse ritrovare nessuna riga potrebbe voler dire che alcuni valori di fasce orarie siano stati dimessi,
				// quindi l'erogazione risulta qui una occorrenza non tracciata
				if (!reader.HasRows) return null;

				// Only the first matching row is returned, even when several match.
				reader.Read();
				HM3Delivery deliv = HM3Delivery.GetOneFromReader(reader);
				return deliv;
			}

		}

		/// <summary>
		/// Ritrova le erogazioni non anocra inviate al servizio di HReport
		/// </summary>
		/// <param name="limit">N degle erogazioni</param>
		/// <returns>Lista delle erogazioni</returns>
		public static List<HM3Delivery> GetPendingList(Int32 limit)
		{
			// LIMIT is passed inside the filter text, after WHERE, so it must stay at the end of
			// the clause; the limit is cast to text, so e.g. 50 gives "SENT=0 LIMIT 50".
			return GetAllBy("SENT=0 LIMIT " + limit);
		}

		/// <summary>
		/// Metodo che ritorna il numero di erogazioni da inviare al servizio di Hreport 
		/// </summary>
		/// <returns>N delle erogazioni da inviare</returns>
		public static int GetPendingCount()
		{
			string cmd = "SELECT COUNT(*) FROM HM3_DELIV WHERE SENT=0";
			object retObj = SQLiteDatabase.ExecuteScalar(cmd);
			// COUNT(*) always returns one row, so the result is never null.
			return int.Parse(retObj.ToString());
		}

		// Raddoppia gli apici per l'uso sicuro del valore in un letterale SQL
		private static string EscapeValue(object value)
		{
			// A null value becomes an empty string, so it is stored as '' rather than NULL.
			return Convert.ToString(value).Replace("'", "''");
		}

	}
}
