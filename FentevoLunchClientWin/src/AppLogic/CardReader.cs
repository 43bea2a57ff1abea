/*
 * Builds a card-reader connection from the application configuration and turns controller events
 * into callbacks. The constructor fills a FentevoData parameter set according to the configured
 * reader type, creates the matching controller and hands it the parameters. A standalone reader is
 * then connected directly, while a V9 reader gets a full settings upload through
 * SetControllerData. StartReadingCard then starts a background thread that keeps polling the
 * controller and passes each non-empty batch of events to OnGotCard. isConnected is shared between
 * the constructor, StartReadingCard and that thread.
 */
using FentevoHardware;
using FentevoHardware.Controllers.StandaloneReader;
using FentevoHardware.Controllers.V9;
using FentevoHardware.Definitions;
using Fentevo.FentevoLib.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Fentevo.Lunch.Client.Win.AppLogic
{
    public class CardReader
    {
        static IMessageLog log = MessageLogFactory.GetMessageLogger(typeof(CardReader));
        /// <summary>
        /// Holds the settings sent to the controller; on the V9 path it is replaced by the
        /// controller defaults before the reader-specific keys are merged in.
        /// </summary>
        private FentevoData parameters;
        /// <summary>
        /// Created only for the V9 reader types; it stays null for the standalone reader, which
        /// gets its port through the ComPort parameter instead.
        /// </summary>
        private SDKCommunication commLine = null;
        private IFentevoController controller;
        private Thread scannerThread;
        private int controllerId = 1;
        /// <summary>
        /// Used to build the reader key prefix, so a value of 1 gives keys such as
        /// "Reader1CardType".
        /// </summary>
        private int readerNr = 1;
        private int commLineId = 1;
        /// <summary>
        /// Given in milliseconds; it is used as the TCP line timeout and also to work out
        /// IPV4NetTimeout in SetControllerData.
        /// </summary>
        private ushort comCommunicationTimeout = 2000;
        private ushort comSerialCommunicationDelay = 2;
        private ushort comSerialCommunicationTimeout = 200;
        /// <summary>
        /// Pause in milliseconds taken only after a failed poll, before the loop tries again.
        /// </summary>
        private int cardCheckInterval = 400;
        private bool stopReadingCardsSignal = false;
        /// <summary>
        /// Set to true once construction succeeds; after that the polling thread sets it from the
        /// result of each poll.
        /// </summary>
        internal bool isConnected = false;
        /// <summary>
        /// Invoked on the scanner thread, so handlers that touch forms must marshal the call
        /// themselves.
        /// </summary>
        public CallbackGotCard OnGotCard = null;

        public delegate void CallbackGotCard(List<FentevoEvent> events);

        public CardReader()
        {
            log.LogMessage(Message.logDEBUG, "CardReader init on port " + Configuration.cardReaderPort, Configuration.cardReaderPort);

            try
            {
                parameters = new FentevoData();

                switch (Configuration.cardReaderType)
                {
                    case ControllerType.StandaloneReader:
                        {
                            // The standalone reader uses a serial transport with the short serial
                            // delay and timeout rather than the 2000 ms TCP timeout.
                            parameters.Add("Transport", CommType.Serial.ToString());
                            parameters.Add("ComDelay", comSerialCommunicationDelay.ToString());
                            parameters.Add("ComCommunicationTimeout", comSerialCommunicationTimeout.ToString());
                            parameters.Add("LogLevel", LogLevels.logDEBUG);
                            controller = new FentevoStandaloneReaderController(controllerId);
                            break;
                        }

                    case ControllerType.V9DirectReader:
                    case ControllerType.V9IPReader:
                        {
                            // The last argument is true when the configuration does not mark the
                            // controller as a direct network controller.
                            commLine = new SDKCommunication(commLineId, Configuration.cardReaderHost, Configuration.cardReaderTCPPort, comCommunicationTimeout, !Configuration.isDirectNetController);

                            controller = new FentevoV9Controller(controllerId);

                            parameters = FentevoHardware.ParameterDefaults.GetDefaultControllerParametersJD(Configuration.cardReaderType);
                            var readerParameters = FentevoHardware.ParameterDefaults.GetDefaultReaderParametersListJD(ReaderType.FentevoRC, "Reader" + readerNr.ToString());

                            // bool.ToString gives "True" or "False", so the invert flag below is
                            // lowercased to "true" or "false" before it is stored.
                            readerParameters.Add("Reader" + readerNr.ToString() + "CardType", "7");
                            readerParameters.Add("Reader" + readerNr.ToString() + "Tag", "0");
                            readerParameters.Add("Reader" + readerNr.ToString() + "Parameter", "0");
                            readerParameters.Add("Reader" + readerNr.ToString() + "Invert", Configuration.cardReaderInvertCard.ToString().ToLower());
                            parameters.Merge(readerParameters);

                            parameters.Add("Transport", CommType.IP.ToString());
                            parameters.Add("ComCommunicationTimeout", comCommunicationTimeout.ToString());

                            // The controller address is registered on the line before the
                            // controller is attached to it.
                            commLine.AddController(Configuration.cardReaderAddress);
                            controller.SetCommunicationLine(commLine);

                            break;
                        }
                }

                // These shared keys are added after the switch, so both reader types receive them.
                parameters.Add("Address", Configuration.cardReaderAddress.ToString());
                parameters.Add("ComPort", Configuration.cardReaderPort);
                parameters.Add("Host", Configuration.cardReaderHost);
                parameters.Add("FlagsCTRBuzzer", "true");
                parameters.Add("CardNumberLength", Configuration.cardNumberLength);

                controller.Add(parameters);

                // Only the standalone reader connects here; a V9 controller is reached through the
                // communication line and configured below.
                if (Configuration.cardReaderType == ControllerType.StandaloneReader)
                {
                    controller.Connect();
                }

                if (Configuration.cardReaderType != ControllerType.StandaloneReader
                    && Configuration.cardReaderType != ControllerType.StandaloneReaderRS485)
                {
                    SetControllerData(parameters);
                }

                // Reached only if every step above succeeded; on any exception the error is logged
                // and rethrown, so no half-built reader is returned.
                isConnected = true;
            }
            catch (Exception ex)
            {
                log.LogMessage(Message.logERROR, "Failed to connect card reader!", ex);

                throw ex;
            }
        }

        /// <summary>
        /// Uploads a complete configuration to a V9 controller in a fixed sequence: reader
        /// settings, system settings, time intervals and users with a reset, holidays, and clearing
        /// of masters. Commit runs last, after all of them.
        /// </summary>
        private void SetControllerData(FentevoData parameters)
        {
            log.LogMessage(Message.logDEBUG, "IN", "", "SetControllerData", null, 10);

            controller.UpdateSettings(parameters);

            FentevoData systemParameters = new FentevoData();
            // With the 2000 ms timeout, 2000 / 100 gives 20, which Math.Max raises to 40, so the
            // value sent is 40 (4 seconds).
            systemParameters.Add("IPV4NetTimeout", Math.Max(comCommunicationTimeout / 100, 40)); // TCP network connection timeout [x 100 ms] (40-150)

            controller.UpdateSystemSettings(systemParameters);

            // Fentevo SR-01 nima casovne komponente zato vseeno v vedno nastavimo interval ki je aktiven ves cas.
            var intervals = new Dictionary<Tuple<int, int, int, int, int>, FentevoHardwareTimeInterval>();
            // Spans one full day from DateTime.MinValue and covers every weekday and holidays, so
            // the interval always applies.
            var activeInterval = new FentevoHardwareTimeInterval();
            activeInterval.From = DateTime.MinValue;
            activeInterval.To = DateTime.MinValue.AddDays(1);
            activeInterval.DoNotSend = false;
            activeInterval.Monday = true;
            activeInterval.Tuesday = true;
            activeInterval.Wednesday = true;
            activeInterval.Thursday = true;
            activeInterval.Friday = true;
            activeInterval.Saturday = true;
            activeInterval.Sunday = true;
            activeInterval.Holiday = true;
            activeInterval.Function = 0;
            activeInterval.Button = 0;
            activeInterval.OutputsOverride = 0;
            // A single entry is stored, keyed by an all-zero tuple.
            intervals.Add(Tuple.Create(0, 0, 0, 0, 0), activeInterval);

            var users = new List<FentevoHardwareUser>();
            // Sends empty user, function and offline command lists with Reset set to true.
            var options = new ControllerSetDataOptions
            {
                Users = users,
                Intervals = intervals,
                AutomaticFunctions = new List<FentevoHardwareAutomaticFunction>(),
                OfflineCommands = new List<FentevoHardwareOfflineCommand>(),
                Reset = true,
                Silent = false
            };
            controller.SetData(options, null);

            controller.SetHolidays(new List<FentevoHardwareHoliday>());

            controller.ClearMasters();

            controller.Commit(true, false, false);
        }

        public void StartReadingCard()
        {
            if (isConnected)
            {
                // A background thread does not keep the process alive when the main form closes.
                scannerThread = new Thread(EventChecker);
                scannerThread.IsBackground = true;

                scannerThread.Start();

                log.LogMessage(Message.logDEBUG, "CardReader started", "");
            }
        }

        private void EventChecker()
        {
            // Polls without any pause while calls succeed; the loop runs for as long as
            // stopReadingCardsSignal stays false.
            while (!stopReadingCardsSignal)
            {
                try
                {
                    List<FentevoEvent> events = controller.GetNewEvents();
                    // A successful poll sets the flag back to true after an earlier failure.
                    isConnected = true;
                    if (events.Count() > 0)
                    {
                        if (OnGotCard != null)
                        {
                            log.LogMessage(Message.logDETAILED_DEBUG, "Got " + events.Count() + " events", "", "EventChecker", null, 3);
                            // Events fetched while no handler is attached are not delivered to
                            // anyone.
                            OnGotCard(events);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.LogMessage(Message.logERROR, "Error reading card reader!", ex);
                    // Any exception from the poll or the handler marks the reader as disconnected
                    // and waits cardCheckInterval (400 ms) before the next try.
                    isConnected = false;
                    Thread.Sleep(cardCheckInterval);
                }
            }
        }
    }
}
