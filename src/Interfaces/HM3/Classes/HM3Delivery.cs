/*
 * Reads meal delivery transactions from SQLite rows and sends them to the HM3 consume web service.
 * SendAllBufferedTransactions takes up to a configured number of pending rows from HM3DeliveryDAO
 * and sends each through SendTransaction. It writes each outcome back with UpdateSent, then
 * reports how many rows are still pending.
 */
#region

using System;
using System.Data.SQLite;
using CommonUtilities.ExtensionMethods;
using IxmeTia.Interfaces.HM3.ClassDBWrappers;
using IxmeTia.WBSClientJson;
using ZTConfiguration;
using ZTUtilities.Logging;
using ZTUtilities.WebServiceHandling;

#endregion

namespace IxmeTia.Interfaces.HM3.Classes
{
	public class HM3Delivery
	{
		public DateTime Date { get; set; }
		public string IdCanteen { get; set; }
		public string IdSubComp { get; set; }
		public string IdSubject { get; set; }
		public TimeSpan Time { get; set; }
		public string TransactionCode { get; set; }
		public DateTime DeliveryTS { get; set; }
		public bool IsSent { get; set; }
		public DateTime SendTS { get; set; }
		public bool IsSentOk { get; set; }
		public string SendErrorMsg { get; set; }

		public static HM3Delivery GetOneFromReader(SQLiteDataReader reader)
		{
			var ret = new HM3Delivery();
			// DATE_MEAL is stored as text and parsed with the current culture, while TS_DELIV and
			// the flag columns are cast directly, so a null there throws.
			ret.Date = DateTime.Parse(reader["DATE_MEAL"].ToString());
			ret.IdCanteen = reader["IDCANTEEN"].ToString();
			ret.IdSubComp = reader["IDSUBCOMP"].ToString();
			ret.IdSubject = reader["IDSUBJECT"].ToString();
			ret.Time = new TimeSpan().FromDBValue(reader["TIME_MEAL"].ToString());
			ret.TransactionCode = reader["IDTRANS"].ToString();
			ret.DeliveryTS = (DateTime) reader["TS_DELIV"];
			ret.IsSent = (bool) reader["SENT"];
			// TS_SENT is null for rows not yet sent, and SendTS then keeps DateTime.MinValue.
			if (reader["TS_SENT"] != DBNull.Value)
				ret.SendTS = (DateTime) reader["TS_SENT"];
			ret.IsSentOk = (bool) reader["SENT_OK"];
			ret.SendErrorMsg = reader["ERROR_MSG"].ToString();
			return ret;
		}

		//Send a transaction
		public ZTWBSResponse<object> SendTransaction()
		{
			var wbsClient = new WBSClientJsonHM3Mobile<HRJsonObject>("hptm_fwsconsume");
			// Arguments go as canteen, transaction code, the fixed "S", sub company, subject and
			// an empty value. Only status, error code and message are kept from the reply.
			var serviceResp = wbsClient.RunWbsHM3Totem(string.Empty, new object[] { IdCanteen, TransactionCode, "S", IdSubComp, IdSubject, string.Empty });
			return new ZTWBSResponse<object>(serviceResp.Status, serviceResp.ErrorCode, serviceResp.Message);
		}

		public static ZTWBSResponse<int> SendAllBufferedTransactions()
		{
			//get max count
			var maxcount = Configuration.GetValueAsInt(SectionDef.HM3_Sender, ParamDef.SendListMaxSize);
			//get pending list
			var pending = HM3DeliveryDAO.GetPendingList(maxcount);
			//process
			foreach (var hmd in pending)
			{
				// Taken before the call, so SendTS records when the attempt started.
				var nowTime = DateTime.Now;
				//send transaction
				var sendResp = hmd.SendTransaction();
				// A status above NOTHING_TO_DO ends the whole batch with that status, and this row
				// and later ones are left without send info.
				if (sendResp.Status > StatusValues.NOTHING_TO_DO)
					return new ZTWBSResponse<int>(sendResp.Status, sendResp.ErrorCode, sendResp.Message);
				if (sendResp.Status > StatusValues.SUCCESSFUL)
				{
					//log error on send transaction
					var logMsg = "error while sending HM3 transaction ( Date=" + hmd.Date.ToString("yyyy-MM-dd") + ", Canteen=" + hmd.IdCanteen + ", IdSubComp=" + hmd.IdSubComp + ", IdSubject=" + hmd.IdSubject + ", Time=" + CommonUtilities.ExtensionMethods.ExtensionMethods.ToString(hmd.Time, "HH:mm") + ", TransactionCode='" + hmd.TransactionCode + "' )\n" + sendResp.FormattedErrorMessage;
					LogWriter.WriteLogEntry(logMsg, LogLevel.ERROR);
				}
				//update send info
				hmd.IsSent = true;
				hmd.SendTS = nowTime;
				hmd.IsSentOk = sendResp.Status == StatusValues.SUCCESSFUL;
				hmd.SendErrorMsg = hmd.IsSentOk ? "" : sendResp.FormattedErrorMessage;
				try
				{
					HM3DeliveryDAO.UpdateSent(hmd);
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntryUnexpectedException(e, "error updating HM3 transaction");
					// A failed database update stops the batch and returns the exception as the
					// response.
					return new ZTWBSResponse<int>(e);
				}
			}
			//calculate remaining transactions to send
			var remaining = HM3DeliveryDAO.GetPendingCount();
			// The pending count is returned as the response payload.
			return new ZTWBSResponse<int>(StatusValues.SUCCESSFUL, 0, "", remaining);
		}
	}
}
