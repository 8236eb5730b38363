/*
 * Loads entity relations from the GTL service and exposes them as JSON-mapped objects.
 * GetAllEntityRelations calls the service with the configured gaming company, and if the reply
 * succeeds it walks every relation group in the payload. Each group then pushes its own company id
 * down into its child relations. Callers therefore receive relations whose IdCompany matches the
 * group that contains them, alongside the group's company and relation type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using IxmeTia.WBSClientJson;
using ZTConfiguration;
using ZTUtilities.WebServiceHandling;

namespace IxmeTia.Interfaces.GTL.Classes
{
  public class GTLEntityRelation
  {
    #region Fields

    private string _idCompany;
    private int _tpEntityFather;
    private string _codeFather;
    private int _tpEntityChild;
    private string _codeChild;
    private int _tpEntityKey;
    /// <summary>
    /// Starts as an empty string, so CodeKey stays non-null when the reply omits "code_key".
    /// </summary>
    private string _codeKey = string.Empty;

    #endregion

    #region Properties

    /// <summary>
    /// Has no JsonProperty name; GetAllEntityRelations overwrites it from the parent group's
    /// "idcompany", so after loading it equals the group value.
    /// </summary>
    public string IdCompany
    {
      get { return _idCompany; }
      set { _idCompany = value; }
    }

    [JsonProperty("entity_father")]
    public int TpEntityFather
    {
      get { return _tpEntityFather; }
      set { _tpEntityFather = value; }
    }

    [JsonProperty("code_father")]
    public string CodeFather
    {
      get { return _codeFather; }
      set { _codeFather = value; }
    }

    [JsonProperty("entity")]
    public int TpEntityChild
    {
      get { return _tpEntityChild; }
      set { _tpEntityChild = value; }
    }

    [JsonProperty("code")]
    public string CodeChild
    {
      get { return _codeChild; }
      set { _codeChild = value; }
    }

    [JsonProperty("entity_key")]
    public int TpEntityKey
    {
      get { return _tpEntityKey; }
      set { _tpEntityKey = value; }
    }

    [JsonProperty("code_key")]
    public string CodeKey
    {
      get { return _codeKey; }
      set { _codeKey = value; }
    }


    #endregion

    #region Constructors

    #endregion

    #region Methods

    public static ZTWBSResponse<EntityRelationJsonTool> GetAllEntityRelations()
    {
      // The constructor argument names the service function that this client calls.
      var wbsClient = new WBSClientJsonGTLTotem<EntityRelationJsonTool>("htws_fgetentityrelations");
      // The company comes from configuration under INITIALIZATION/GAMING_COMPANY; the second
      // argument is passed empty.
      var response = wbsClient.RunWbsGTLTotem(Configuration.GetValue(SectionDef.INITIALIZATION, ParamDef.GAMING_COMPANY),
                                              string.Empty);

      // Any status ranked above ELABORATION_OK is returned as an error response carrying status,
      // code and message but no data.
      if (response.Status > StatusValues.ELABORATION_OK)
      {
        return new ZTWBSResponse<EntityRelationJsonTool>(response.Status, response.ErrorCode, response.Message);
      }

      var jsonResponse = response.DataContent;
      // Runs only on success; each group copies its id down before the payload is returned, so
      // callers never see the relations' unset company ids.
      foreach (var listEntity in jsonResponse.EntityRelations)
      {
        listEntity.AddParentDataToList();
      }

      // The success response is rebuilt with error code 0 and an empty message, discarding
      // whatever the service sent in those fields.
      return new ZTWBSResponse<EntityRelationJsonTool>(StatusValues.ELABORATION_OK, 0, string.Empty, jsonResponse);
    }

    #endregion
  }

  public class EntityRelationJsonTool : HRJsonObject
  {
    #region Fields

    private List<EntityRelationList> _entityRelations;

    #endregion

    #region Properties

    [JsonProperty("relations")]
    public List<EntityRelationList> EntityRelations
    {
      get { return _entityRelations; }
      set { _entityRelations = value; }
    }

    #endregion

    #region Constructors

    #endregion

    #region Methods

    #endregion

    #region Nested Classes

    /// <summary>
    /// One group of relations that share a company and relation type, as delivered under
    /// "relations".
    /// </summary>
    public class EntityRelationList
    {
      #region Fields

      private string _idCompany;
      private string _tpRelation;
      private List<GTLEntityRelation> _entityRelations;
      #endregion

      #region Properties

      [JsonProperty("idcompany")]
      public string IdCompany
      {
        get { return _idCompany; }
        set { _idCompany = value; }
      }

      [JsonProperty("tprelation")]
      public string TpRelation
      {
        get { return _tpRelation; }
        set { _tpRelation = value; }
      }

      /// <summary>
      /// Builds a new GTLCompanyTpRelation from the current fields on every read, so changes to the
      /// returned object do not flow back here.
      /// </summary>
      public GTLCompanyTpRelation CompanyTpRelation
      {
        get
        {
          return new GTLCompanyTpRelation { IdCompany = _idCompany, TpRelation = _tpRelation };
        }
      }

      [JsonProperty("rel")]
      public List<GTLEntityRelation> EntityRelations
      {
        get { return _entityRelations; }
        set { _entityRelations = value; }
      }
      #endregion

      #region Methods
      /// <summary>
      /// Sets IdCompany on every relation in "rel" to this group's id, replacing any value that was
      /// deserialized into it.
      /// </summary>
      public void AddParentDataToList()
      {
        foreach (var gtlEntityRelation in _entityRelations)
        {
          gtlEntityRelation.IdCompany = _idCompany;
        }
      }
      #endregion
    }

    #endregion
  }
}
