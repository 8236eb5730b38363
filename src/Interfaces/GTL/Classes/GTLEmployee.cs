/*
 * Fetches the employee list from the GTL totem web service and flattens it. GetAllEmployees calls
 * "htws_fgetemployees" with the configured totem code and receives a GTLEmployeeList grouped by
 * date, where each GTLDate carries a date, a type and its employees. For each group,
 * AddParentDataToList copies the group's date and type onto every employee, and those employees
 * are then appended into one list. The caller therefore gets a flat list in which each entry still
 * carries its date and type. A failing call returns only its status, error code and message.
 * GTLCompanyTpRelation is a plain holder of a company id and a relation type.
 */
using System;
using System.Collections.Generic;
using IxmeTia.Interfaces.GTL.Classes;
using IxmeTia.WBSClientJson;
using Newtonsoft.Json;
using static IxmeTia.WBSClientJson.WBSClientJsonConverters;
using ZTConfiguration;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.GTL.Classes
{
   public class GTLEmployee
   {
      public const string DEFAULT_IDCOMPANY = "000000";
      public const string DEFAULT_IDEMPLOY = "0000000";

      #region Variables

      #region Appoggio

      /// <summary>
      /// Unlike the fields below, these have no JsonProperty name; AddParentDataToList fills them
      /// from the enclosing GTLDate.
      /// </summary>
      private DateTime _date;
      private string _type;      

      #endregion
   
      #region Dati Employee

      private string _idCompany;
      private string _idEmploy;
      private string _idSubcomp;
      private string _idSubject;      

      #endregion

      #endregion

      public DateTime Date
      {
         get
         {
            return _date;
         }
         set
         {
            _date = value;
         }
      }
      public string Type
      {
         get
         {
            return _type;
         }
         set
         {
            _type = value;
         }
      }
     
      /// <summary>
      /// Identificativo azienda 
      /// </summary>
      [JsonProperty("idcompany")]
      public string IdCompany
      {
         get
         {
            return _idCompany;
         }
         set
         {
            _idCompany = value;
         }
      }
      
      /// <summary>
      /// Identificativo dipendente in azienda 
      /// </summary>
      [JsonProperty("idemploy")]
      public string IdEmploy
      {
         get
         {
            return _idEmploy;
         }
         set
         {
            _idEmploy = value;
         }
      }
     
       /// <summary>
      /// Identificativo ditta del soggetto
      /// </summary>
      [JsonProperty("idsubcomp")]
      public string IdSubcomp
      {
         get
         {
            return _idSubcomp;
         }
         set
         {
            _idSubcomp = value;
         }
      }
      
      /// <summary>
      /// Identificativo soggetto
      /// </summary>
      [JsonProperty("idsubject")]
      public string IdSubject
      {
         get
         {
            return _idSubject;
         }
         set
         {
            _idSubject = value;
         }
      }

      /// <summary>
      /// Example: a response with two dates holding 3 and 2 employees yields 5 entries, the first 3
      /// tagged with the first date and type and the last 2 with the second.
      /// </summary>
      public static ZTWBSResponse<List<GTLEmployee>> GetAllEmployees()
      {
         WBSClientJsonGTLTotem<GTLEmployeeList> wbs = new WBSClientJsonGTLTotem<GTLEmployeeList>("htws_fgetemployees");

         // The service takes positional parameters: the totem code read from the web service
         // client configuration section, then an empty string.
         ZTWBSResponse<GTLEmployeeList> wbsret = wbs.RunWbsGTLTotem(new object[] {  
               Configuration.GetValue(SectionDef.WebServiceClientSection,ParamDef.TOTEM_CODE), 
               string.Empty
            });

         // Any positive status ends the call here, and the error details are copied into a
         // response that carries no list.
         if (wbsret.Status > 0)
            return new ZTWBSResponse<List<GTLEmployee>>(wbsret.Status, wbsret.ErrorCode, wbsret.Message);

         GTLEmployeeList gtlemployeelist = wbsret.DataContent;
         List<GTLEmployee> list = new List<GTLEmployee>();
         // Order is kept: dates in response order, and employees within each date in the order
         // received.
         foreach(GTLEmployeeList.GTLDate d in gtlemployeelist.Dates)
         {
            // AddRange adds these same employee objects, so the date and type set here travel with
            // them into the flat list.
            d.AddParentDataToList();
            list.AddRange(d.Employees);
         }

         // Success is reported as a new response with status OK, error code 0 and an empty
         // message.
         return new ZTWBSResponse<List<GTLEmployee>>(StatusValues.OK, 0, string.Empty, list);
      }
   }

   public class GTLEmployeeList : HRJsonObject
   {
      private List<GTLDate> _dates;

      [JsonProperty("dates")]
      public List<GTLDate> Dates
      {
         get
         {
            return _dates;
         }
         set
         {
            _dates = value;
         }
      }

      /// <summary>
      /// One date group as delivered by the service, holding the date and type that the call
      /// applies to its employees.
      /// </summary>
      public class GTLDate
      {
         DateTime _date;
         string _type;
         List<GTLEmployee> _employees;

         /// <summary>
         /// The date text is parsed with DateTimeConverter from WBSClientJsonConverters, brought in
         /// by the using static.
         /// </summary>
         [JsonProperty("date"), JsonConverter(typeof(DateTimeConverter))]
         public DateTime Date
         {
            get
            {
               return _date;
            }
            set
            {
               _date = value;
            }
         }

         [JsonProperty("type")]
         public string Type
         {
            get
            {
               return _type;
            }
            set
            {
               _type = value;
            }
         }

         [JsonProperty("employees")]
         public List<GTLEmployee> Employees
         {
            get
            {
               return _employees;
            }
            set
            {
               _employees = value;
            }
         }

         /// <summary>
         /// Overwrites Date and Type on every employee in this group, replacing any value those
         /// properties already held.
         /// </summary>
         public void AddParentDataToList()
         {
            //rimettiamo i valori dei parametri di chiamata
            foreach(GTLEmployee e in _employees)
            {
               e.Date = _date;
               e.Type = _type;
            }
         }
      }
   }

   /// <summary>
   /// A plain pair of company id and relation type, with no JSON name mapping.
   /// </summary>
   public class GTLCompanyTpRelation
   {
      #region Variables

      #region Dati Company

      private string _idCompany;
      private string _tpRelation;

      #endregion

      #endregion

      #region Properties

      #region Dati Company

      /// <summary>
      /// Identificativo codice Azienda
      /// </summary>
      public string IdCompany
      {
         get
         {
            return _idCompany;
         }
         set
         {
            _idCompany = value;
         }
      }

      /// <summary>
      /// Identificativo tipo di rapporto in azienda
      /// </summary>
      public string TpRelation
      {
         get
         {
            return _tpRelation;
         }
         set
         {
            _tpRelation = value;
         }
      }

      #endregion

      #endregion

   }

}
