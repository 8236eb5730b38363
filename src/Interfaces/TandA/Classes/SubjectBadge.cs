using ZTTransactions.Classes;

namespace IxmeTia.Interfaces.TandA.Classes
{
   /// <summary>
   /// Classe per la gestione di soggetto e badge insieme
   /// </summary>
   public class SubjectBadge
   {
      #region Variables

      private string _idSubcomp;
      private string _idSubject;
      private string _idTicket;
      private string _surname;
      private string _name;

      /// <summary>
      /// Permission flags are copied into the Badge by ToBadge; they are not carried by the
      /// Subject.
      /// </summary>
      private bool _ok;
      private bool _okPres;
      private bool _okMens;
      private bool _okProd;
      private bool _okAcce;
      /// <summary>
      /// IsWhiteListed and PendingNotifyNumber are never copied by ToSubject or ToBadge, so they
      /// are lost when the pair is split.
      /// </summary>
      private bool _isWhiteListed;
      private int _pendingNotifyNumber;

      #endregion

      #region Properties

      /// <summary>
      /// Identificativo ditta
      /// </summary>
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
      /// Identificativo badge
      /// </summary>
      public string IdTicket
      {
         get
         {
            return _idTicket;
         }
         set
         {
            _idTicket = value;
         }
      }

      /// <summary>
      /// Nome
      /// </summary>
      public string Name
      {
         get
         {
            return _name;
         }
         set
         {
            _name = value;
         }
      }

      /// <summary>
      /// Cognome
      /// </summary>
      public string Surname
      {
         get
         {
            return _surname;
         }
         set
         {
            _surname = value;
         }
      }

      /// <summary>
      /// OK
      /// </summary>
      public bool Ok
      {
         get
         {
            return _ok;
         }
         set
         {
            _ok = value;
         }
      }

      /// <summary>
      /// Control Presenze OK
      /// </summary>
      public bool OkPres
      {
         get
         {
            return _okPres;
         }
         set
         {
            _okPres = value;
         }
      }

      /// <summary>
      /// OK
      /// </summary>
      public bool OkMens
      {
         get
         {
            return _okMens;
         }
         set
         {
            _okMens = value;
         }
      }

      /// <summary>
      /// Prod OK
      /// </summary>
      public bool OkProd
      {
         get
         {
            return _okProd;
         }
         set
         {
            _okProd = value;
         }
      }

      /// <summary>
      /// Acce OK
      /// </summary>
      public bool OkAcce
      {
         get
         {
            return _okAcce;
         }
         set
         {
            _okAcce = value;
         }
      }

      //Propietà derivata
      /// <summary>
      /// Indica se il soggetto si trova nella white list dei badge inseriti nei parametri si stazione
      /// visto che è proprietà derivata non la salvo né nel log né sul database
      /// </summary>
      public bool IsWhiteListed
      {
         get
         {
            return _isWhiteListed;
         }
         set
         {
            _isWhiteListed = value;
         }
      }

      /// <summary>
      /// Visto che tutti i dati dei badge vengono salvati nello stesso file non cè bisogno di recuperarli parallelamente
      /// visto che è proprietà derivata non la salvo né nel log né sul database
      /// </summary>
      public int PendingNotifyNumber
      {
         get
         {
            return _pendingNotifyNumber;
         }
         set
         {
            _pendingNotifyNumber = value;
         }
      }
      #endregion

      /// <summary>
      /// Builds a Subject from the identity fields only: company, subject, surname and name. Badge
      /// code and all flags are left out.
      /// </summary>
      public Subject ToSubject()
      { 
         return new Subject()
         { 
            IdSubcomp = this._idSubcomp,
            IdSubject = this._idSubject,
            Surname = this._surname,
            Name = this._name,
         };
      }

      /// <summary>
      /// Builds a Badge from the company, subject and badge identifiers plus the five permission
      /// flags. Surname, name, white-list state and pending notifications are not included.
      /// </summary>
      public Badge ToBadge()
      {
         return new Badge() 
         {
            IdSubcomp = this._idSubcomp,
            IdSubject = this._idSubject,
            IdTicket = this._idTicket,
            Ok = this._ok,
            OkPres = this._okPres,
            OkProd = this._okProd,
            OkAcce = this._okAcce,
            OkMens = this._okMens
         };
      }

   }
}
