using System;
using System.Collections.Generic;
using System.Linq;

using CommonUtilities.BSP;
using CommonUtilities.ExtensionMethods;
using ZTConfiguration;
using ZTTransactions.Classes;
using ZTUtilities.Logging;

namespace IxmeTia.BadgeReader
{    
    #region Exception

    /// <summary>
    /// Raised for decoding or badge-value failures; the type doubles as the localization key for
    /// the text shown to the user.
    /// </summary>
    public class BadgeRecordException : Exception
    {
        public enum BadgeReaderExceptionType { UnexpectedCodify, WrongDecoding, WrongParameters, WrongPlantID, WrongBadgeValue };
        private BadgeReaderExceptionType type;
        public string LocalizedReaderError
        {
            // Falls back to the enum name when no localized string exists.
            get { return CommonUtilities.Localization.Localize.GetStringLocalized("BadgeReader", type.ToString(), type.ToString()); }
        }

        public BadgeRecordException(String message, BadgeReaderExceptionType type)
            : base(message)
        {
            this.type = type;
        }
    }

    #endregion

    #region ExceptionLite

    public class LiteMessageEventArgs : EventArgs
    {
        private LiteText _message;
        public LiteText Message
        {
            get { return _message; }
        }

        public LiteMessageEventArgs(LiteText message)

        {
            _message = message;
        }      
    }
    #endregion
    #region BadgeConfigutator

    /// <summary>
    /// Static hub that polls every reader source on a timer and raises RecordReceived,
    /// ErrorReceived and MessageRecived.
    /// </summary>
    public class BadgeReaders
    {
        #region Delegates definitions

        public delegate void BadgeRecordEventHandler(BadgeRecordEventArgs e);
        public delegate void BadgeErrorEventHandler(BadgeErrorEventArgs e);
        public delegate void LiteMessageEventHandler(LiteMessageEventArgs e);

        #endregion

        #region Events
        public static event BadgeRecordEventHandler RecordReceived;
        public static event BadgeErrorEventHandler ErrorReceived;
        public static event LiteMessageEventHandler MessageRecived;
        #endregion

        #region Members
        // frequenza di lettura del timer tmr
        private const int TIMER_PERIOD = 500;
        // timer per la lettura
        private static ZTUtilities.Timers.Timer tmr = null;

        public static Dictionary<READER_ID, ZTBadgeReader> configuredReaders = new Dictionary<READER_ID, ZTBadgeReader>();
        #endregion

        #region General
        /// <summary>
        /// Injects a badge typed on the keyboard; empty or non-hex input is dropped silently
        /// without raising any event.
        /// </summary>
        public static void TriggerKeyboardRead(string proxyBadge, Direction dir, bool isFake)
        {
            BadgeRecord record = BadgeRecord.Empty;

            try
            {
                // Upper-casing first makes the hex check and the stored badge value
                // case-insensitive.
                proxyBadge = proxyBadge.ToUpper();

                if (proxyBadge == String.Empty)
                    return;

                if (!proxyBadge.IsHex())
                    return;

                record = new BadgeRecord(proxyBadge, dir);
                if (isFake)
                    LogWriter.WriteLogEntry("##### fake badge read from keyboard: " + proxyBadge + " (" + dir.ToString() + ")", ZTConfiguration.LogLevel.DEBUG);

                if (RecordReceived != null)
                    RecordReceived(new BadgeRecordEventArgs(record));
            }
            catch (Exception ex)
            {
                // pass exception using custom error message
                if (ErrorReceived != null)
                    ErrorReceived(new BadgeErrorEventArgs(ex.Message, record));
            }
        }
        #endregion

        #region Public functions
        public static bool ExistsReader(ZTConfiguration.Technology technology, Codify codify)
        {
            return configuredReaders.Values.Count(ztr => ztr.Technology == technology
                                                      && ztr.Codify == codify) > 0;
        }

        public static List<READER_ID> GetReadersID(ZTConfiguration.Technology technology, Codify codify)
        {
            return configuredReaders.Values.Where(ztr => ztr.Technology == technology
                                                      && ztr.Codify == codify)
                                            .Select(ztr => ztr.BspReaderID)
                                            .ToList();
        }
        #endregion


        #region Start/Stop Reading
        /// <summary>
        /// Flush data stored in the badge reader buffer (not dispached because of inactive Start of stop reading)
        /// </summary>
        public static void FlushReadersQueue()
        {
            // svuoto la eventuale cache di lettura
            READER_ID reader = default(READER_ID);
            string readDataStr = null;
            int readerVersus = 0;

            int count = 0;
            // Drains whatever is queued without dispatching it, so stale reads never reach
            // handlers after reading restarts.
            while (BspReaders.GetDataFromReader(ref readDataStr, ref readerVersus, ref reader))
            {
                // nothing to do...
                count++;
            }
            
            if (count > 0)
                ZTUtilities.Logging.LogWriter.WriteLogEntry(count + " BADGE RECORDS DELETED FROM READER(S) QUEUE", ZTConfiguration.LogLevel.WARNING);
        }

        public static ZTBadgeReader GetReader(READER_ID reader)
        {
            if (!configuredReaders.ContainsKey(reader))
                return null;

            return configuredReaders[reader];
        }

        /// <summary>
        /// Set the form as read to the badge reader events.
        /// </summary>
        public static bool StartReading()
        {
            try
            {
                // The Tick handler is attached only once; later calls just restart the existing
                // timer, avoiding duplicate handlers.
                if (tmr == null)
                {
                    tmr = new ZTUtilities.Timers.Timer(TIMER_PERIOD);
                    ((System.Windows.Forms.Timer)tmr).Tick += new EventHandler(tmr_Tick);
                    tmr.Start();
                }
                else
                    tmr.Start();
                return true;
            }
            catch (Exception ex)
            {
                ZTUtilities.ExceptionManager.ManageClassException(ex);
                return false;
            }
        }

        /// <summary>
        /// Set the form as read to the badge reader events.
        /// </summary>
        public static bool StopReading()
        {
            try
            {
                // Throws if StartReading was never called because tmr is still null; the exception
                // is logged and false returned.
                tmr.Stop();
                return true;
            }
            catch (Exception ex)
            {
                ZTUtilities.ExceptionManager.ManageClassException(ex);
                return false;
            }
        }
        #endregion
        #region Trigger Events
        /// <summary>
        /// Wakes the display before dispatching a read.
        /// </summary>
        private static void TriggerReadEvent(BadgeRecordEventArgs args)
        {
            CommonUtilities.OS.PowerManagement.ChangePowerState(true);

            if (RecordReceived != null)
            {
                // fermo il timer per evitare di triggerare un altro scatto del Timer
                StopReading();

                try
                {
                    RecordReceived(args);
                }
                catch (Exception ex)
                {
                    ZTUtilities.ExceptionManager.ManageClassException(ex);
                }

                // faccio riripartire il timer
                StartReading();
            }

        }

        private static void TriggerMessageEvent(LiteMessageEventArgs args)
        {
            CommonUtilities.OS.PowerManagement.ChangePowerState(true);

            if (MessageRecived != null)
            {
                // fermo il timer per evitare di triggerare un altro scatto del Timer
                StopReading();
                try
                {
                    MessageRecived(args);
                }
                catch (Exception ex)
                {
                    ZTUtilities.ExceptionManager.ManageClassException(ex);
                }
                // faccio riripartire il timer
                StartReading();
            }

        }
        #endregion

        #region Events Reading
        private static List<RemoteReader> remoteReaders = null;
        private static LiteReader liteReader = null;

        /// <summary>
        /// Esamina il buffer di ricezioni alla ricerca di un badge letto
        /// </summary>
        private static void tmr_Tick(object sender, EventArgs e)
        {
            BadgeRecord record = BadgeRecord.Empty;
            READER_ID readerID = default(READER_ID);
            string readData = null;
            int readerVersus = 0;

            try
            {
                // The local path only runs without the embedded engine, because in that mode
                // configuredReaders stays empty and the lookup below would fail.
                if (!AppsLoader.OkLiteEngine && BspReaders.GetDataFromReader(ref readData, ref readerVersus, ref readerID))
                {
                    // esiste un badge già letto nel buffer del lettore

                    LogWriter.WriteLogEntry(String.Format("Badge received from {0}, rawData={1}, readerVersus={2}", readerID.ToString(), readData, readerVersus), ZTConfiguration.LogLevel.WARNING);

                    // creo il record dal badge appena letto
                    configuredReaders[readerID].MakeRecord(readData, readerVersus, out record);

                    LogWriter.WriteLogEntry(String.Format("Badge record decoded. Codify {0}, record: {1}", configuredReaders[readerID].Codify.ToString(), record.ToString()), ZTConfiguration.LogLevel.WARNING);

                    // lancio l'evento
                    TriggerReadEvent(new BadgeRecordEventArgs(configuredReaders[readerID], record));
                }
                else if (AppsLoader.OkLiteEngine && liteReader.GetLiteMessage(out LiteMessage message))
                {
                    // qualunque messaggio letto, badge/testo/lega pulsanti/...
                    switch (message.Type)
                    {
                        case LiteMessage.MessageType.BADGE:
                            // messaggio di tipo badge, verifico almeno che in caso di errore sul badge in arrivao da lettore interno, lanci eccezioni lo stesso e non trasparisca il badge
                            LiteBadge messageAsBadge = (LiteBadge)message;
                            record = new BadgeRecord(messageAsBadge);
                            // Builds the record first, so the error event still carries the raw
                            // badge when it is rejected.
                            if (!messageAsBadge.Ok)
                                throw new BadgeRecordException(messageAsBadge.ToString(), BadgeRecordException.BadgeReaderExceptionType.WrongBadgeValue);

                            // verifico la decodifica del lettore interno Lite WT12
                            if (messageAsBadge.Reader == READER_ID.TCP_SOCKET_INTERNAL)
                            {
                                // forzo la decodifica del badge dal lettore interno per i badge Valnotia
                                if (AppsLoader.LiteEngineConfig.canInternalReaderValnotiaCards && Configuration.GetValueAsBool(SectionDef.BR3, ParamDef.BR3_DecodeValnotiaCards))
                                {
                                    // With Valnotia decoding enabled, a card that fails to decode
                                    // is rejected instead of being passed on with undecoded data.
                                    if (!BspReaders.DecodeValnotiaData(messageAsBadge.Reader, record.RawData, out string idPlant, out string idTicket, out string name))
                                        throw new BadgeRecordException(Codify.NotCodified.ToString(), BadgeRecordException.BadgeReaderExceptionType.WrongDecoding);

                                    record.IdTicket = idTicket;
                                    record.Name = name.Trim();
                                }
                            }
                            // lancio l'evento
                            TriggerReadEvent(new BadgeRecordEventArgs(record));
                            break;
                        case LiteMessage.MessageType.TEXT:
                            // messaggio di tipo testo
                            TriggerMessageEvent(new LiteMessageEventArgs((LiteText)message));
                            break;
                    }
                }
                else if (AppsLoader.OkRemoteReaders)
                {
                    // At most one remote record per tick; the break means later readers wait for
                    // the next tick, so earlier readers are served first.
                    foreach (RemoteReader rr in remoteReaders)
                    {
                        if (rr.BadgeReadQueue.CurrentMessages > 0 &&  rr.GetRecordFromReaderQueue(out record))
                        {
                            TriggerReadEvent(new BadgeRecordEventArgs(rr, record));
                            break;
                        }
                    }

                }
            }
            catch (BadgeRecordException ex)
            {
                // se c'è stato un errore sulla badge converter, segnalo così che non ricazzi di nuovo il lettore
                CommonUtilities.OS.PowerManagement.ChangePowerState(true);
                ZTUtilities.Logging.LogWriter.WriteLogEntry("Badge record error: " + ex.Message, ZTConfiguration.LogLevel.ERROR);

                ErrorReceived?.Invoke(new BadgeErrorEventArgs(ex.LocalizedReaderError, record));
            }
            catch (Exception ex)
            {
                ZTUtilities.ExceptionManager.ManageClassException(ex);
            }
        }

        #endregion

        #region Configuration
        /// <summary>
        /// Rebuilds the reader map from configuration; readers with Undefined technology are left
        /// out, and with the embedded engine active no local reader is mapped at all.
        /// </summary>
        public static void LoadBadgeReaders()
        {
            configuredReaders.Clear();

            // lettore interno
            ZTBadgeReader configurationInternalReader = new ZTBadgeReader(ZTConfiguration.SectionDef.INTERNALREADER);

            // lettore esterno
            ZTBadgeReader configurationExternalReader = new ZTBadgeReader(ZTConfiguration.SectionDef.EXTERNALREADER);

            // mappa lettori abilitati
            if (configurationInternalReader.Technology != ZTConfiguration.Technology.Undefined && !AppsLoader.OkLiteEngine)
                configuredReaders.Add(READER_ID.TCP_SOCKET_IN, configurationInternalReader);

            if (configurationExternalReader.Technology != ZTConfiguration.Technology.Undefined && !AppsLoader.OkLiteEngine)
                configuredReaders.Add(READER_ID.TCP_SOCKET_OUT, configurationExternalReader);

            // carico tutti i lettori remoti se attivato
            if(AppsLoader.OkRemoteReaders)
                remoteReaders = RemoteReadersDBWrapper.GetAllEnabledRemoteReaders().ToList();

            // carico il lettore LITE Engine se attivato/presente
            if(AppsLoader.OkLiteEngine)            
                liteReader = new LiteReader();

            // Must run after the maps are filled, because OpenDevices opens exactly what was
            // loaded here.
            OpenDevices();
        }

        /// <summary>
        /// Keepalive acks are ignored; an unknown reader is stored disabled and synchronous, so it
        /// stays inactive until enabled in configuration.
        /// </summary>
        private static void RemoteReader_MessageReceived(RemoteReader sender, MessageReceivedEventArgs e)
        {
            if (e.Type == ReadMessageType.KEEPALIVE_ACK)
                return;

            // se il messaggio è di tipo <UNKNOWN_READER> allora provvedo all'inserimento in scheda config_timec
            if (e.Type == ReadMessageType.UNKNOWN_READER )
            {
                // inserisco un nuovo lettore non configurato/abilitato/disponibile
                RemoteReadersDBWrapper.Insert(new RemoteReader(e.Message)
                {
                    Mode = RemoteReaderMode.Synchronous,
                    AllowBatch = false,
                    Enabled = false
                });
            }
        }
        #endregion

        #region Devices
        public static void OpenDevices()
        {
            if (!AppsLoader.OkLiteEngine)
            {
                // cicly tutti i lettori validi, a meno del Lite che si configura in altro modo
                foreach (ZTBadgeReader reader in configuredReaders.Values)
                    reader.Open();

                // globali Start e Stop Reading per lettori internici/esterni/dispositivo
                BspReaders.RefreshCore();

                foreach (ZTBadgeReader reader in configuredReaders.Values)
                    reader.GetFirmwareVersion();
            }

            if (AppsLoader.OkRemoteReaders)
            {
                // se la docking è abilitata allora creo il remote queues per Tx 
                RemoteReader.CreateStaticQueues();
                // creo il socket rirmoto in ricezione da ONOFF/KP2
                RemoteReader.StaticMessageReceived += RemoteReader_MessageReceived;

                foreach (RemoteReader rr in remoteReaders)
                {
                    // apro i queues per la ricezine dei badge LETTI e DECODIFICATI come testo [BADGE << PC|REMOTE_READER|ONOFF_CONNECT|KEYPAD2 >> TIMEC]
                    rr.CreateQueues();
                    rr.MessageReceived += RemoteReader_MessageReceived;
                }
            }

            if (AppsLoader.OkLiteEngine)
            {
                // creazione delle Q di ricezione e trasmissione
                liteReader.LiteCreateQueues();
                // pulisco quelle di ricezione e trasmissione, non si sa mai...
                liteReader.FlushReadQueue();
            }
        }

        public static void CloseDevices()
        {
            // Local devices are closed only when the embedded engine is off, mirroring the branch
            // conditions used in OpenDevices.
            if (!AppsLoader.OkLiteEngine)
            {
                // globali Start e Stop Reading per lettori internici/esterni/dispositivo
                BspReaders.CloseAllDevices();
            }

            if (AppsLoader.OkRemoteReaders)
            {
                foreach (RemoteReader rr in remoteReaders)
                {
                    rr.MessageReceived -= RemoteReader_MessageReceived;
                    rr.CloseQueues();
                }

                RemoteReader.StaticMessageReceived -= RemoteReader_MessageReceived;
                RemoteReader.CloseStaticQueues();

            }

            if (AppsLoader.OkLiteEngine)
            {
                // chiudo le q
                liteReader.LiteCloseQueues();
            }
        }
        #endregion
    }
    #endregion
}
