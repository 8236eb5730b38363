/*
 * Holds one immutable GTL step: an entity type code, the entity's name, its entity flag, whether a
 * forced code applies, and that code. The constructor fixes all five values, and they are exposed
 * only through getters, so a step cannot change after creation.
 */
namespace IxmeTia.Interfaces.GTL.Classes
{
    public class GTLStep
	{
        private int _tpEntity;
        private string _entityName;
        private FlagEntity _flagEntity;
        private bool _flagForced;
        private string _codeForced;

        public int TpEntity
        {
            get { return _tpEntity; }
        }

        public string EntityName
        {
            get { return _entityName; }
        }

        public FlagEntity FlagEntity
        {
            get { return _flagEntity; }
        }

        public bool FlagForced
        {
            get { return _flagForced; }
        }

        public string CodeForced
        {
            get { return _codeForced; }
        }

        public GTLStep(int tpEntity, string entityName, FlagEntity flagEntity, bool flagForced, string codeForced)
        {
            _tpEntity = tpEntity;
            _entityName = entityName;
            _flagEntity = flagEntity;
            _flagForced = flagForced;
            _codeForced = codeForced;
        }
	}
}
