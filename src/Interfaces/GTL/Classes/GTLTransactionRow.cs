using System;
using System.Collections.Generic;
using System.Linq;


namespace IxmeTia.Interfaces.GTL.Classes {
    /// <summary>
    /// One production transaction row; every entity type from 1 to NUMBER_OF_TPENTITY has an entry
    /// in each dictionary from construction on.
    /// </summary>
    public class GTLTransactionRow {
        private const int NUMBER_OF_TPENTITY = 10;

        private long _idTransaction;
        public long IdTransaction {
            get { return _idTransaction; }
        }

        private double _qtWorked;
        public double QtWorked {
            get { return _qtWorked; }
            set { _qtWorked = value; }
        }

        private double _qtDiscarded;
        public double QtDiscarded {
            get { return _qtDiscarded; }
            set { _qtDiscarded = value; }
        }

        private Dictionary<int, GTLEntity> _selectedEntities; // chiave: tpEntity ; valore: Entità
        public Dictionary<int, GTLEntity> SelectedEntities {
            get { return _selectedEntities; }
        }

        // Serve per tenere salvati gli elenchi da poter fare update locale e riproporre la vista modale
        private Dictionary<int, GTLEntitiesWBS> _entitiesLists;
        public Dictionary<int, GTLEntitiesWBS> EntitiesLists {
            get { return _entitiesLists; }
        }

        private Dictionary<int, bool> _allEntitiesAvailable;
        /// <summary>
        /// Throws KeyNotFoundException for a tpentity outside 1..NUMBER_OF_TPENTITY, since only
        /// those keys are created.
        /// </summary>
        public bool AllEntitiesAvailable(int tpentity) {
            return _allEntitiesAvailable[tpentity];
        }

        private Dictionary<int, bool> _forcedSelections;
        public bool ForcedSelection(int tpEntity) {
            return _forcedSelections[tpEntity];
        }

        /// <summary>
        /// Costruisce un oggetto rappresentante una riga di transazione.
        /// <para>Inizializza le drop-down per tipo entità al loro valore default String.Empty</para>
        /// </summary>
        /// <param name="idTrsansaction">Id della transazione alla quale si riferisce la riga</param>
        public GTLTransactionRow(long idTrsansaction) : this() {
            _idTransaction = idTrsansaction;
        }

        /// <summary>
        /// Seeding all keys up front lets the indexers below assign without Add, and keeps every
        /// lookup for 1..10 defined: empty entity, no list, not all available, not forced.
        /// </summary>
        public GTLTransactionRow() {
            _selectedEntities = new Dictionary<int, GTLEntity>();
            _entitiesLists = new Dictionary<int, GTLEntitiesWBS>();
            _allEntitiesAvailable = new Dictionary<int, bool>();
            _forcedSelections = new Dictionary<int, bool>();

            for(int i = 1; i <= NUMBER_OF_TPENTITY; i++) {
                _selectedEntities.Add(i, GTLEntity.EmptyEntity);
                _entitiesLists.Add(i, null);
                _allEntitiesAvailable.Add(i, false);
                _forcedSelections.Add(i, false);
            }
        }

        public void AddCompletedEntity(int tpEntity, GTLEntity entity) {
            AddCompletedEntity(tpEntity, entity.CodEntity, entity.DsEntity);
        }
        public void AddCompletedEntity(int tpEntity, string selectedCodEntity, string selectedDescEntity) {
            // An empty code leaves the current selection as it is, so it never clears a slot; use
            // RemoveEntity for that. A null code is not equal to string.Empty and is stored.
            if(selectedCodEntity != string.Empty) {
                _selectedEntities[tpEntity] = new GTLEntity(selectedCodEntity, selectedDescEntity);
            }   
        }

        public void RemoveEntity(int tpEntity) {
            _selectedEntities[tpEntity] = GTLEntity.EmptyEntity;
        }

        /// <summary>Restituisce la lista dei codici dell'entità ordinata per tpEntity; in caso di codici non impostati viene messo a null</summary>
        public List<string> GetSelectedCodesEntityOrderedByTpEntity() {
            // The order comes from the order the keys were added in the constructor (1 to 10); it
            // holds because entries are only overwritten and never removed.
            return _selectedEntities.Values.Select(ent => ent.CodEntity).ToList();
        }

        public void AddEntitesList(int tpEntity, GTLEntitiesWBS entities) {
            _entitiesLists[tpEntity] = entities;
        }

        public void SetAllEntitiesAvailable(int tpEntity, bool status) {
            _allEntitiesAvailable[tpEntity] = status;
        }

        public void SetForcedSelection(int tpEntity, bool forcedSelection) {
            _forcedSelections[tpEntity] = forcedSelection;
        }
    }
}
